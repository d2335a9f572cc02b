/*
 * Screw clearance fit levels from close to loose; UNKNOWN is the zero default.
 */
namespace UnifiedInterop
{
    public enum SCREW_CLEARANCE_TYPE
    {
        UNKNOWN,
        CLOSE,
        NORMAL,
        LOOSE
    }
}
