/*
 * Profile control kinds; an unset field reads as UNKNOWN, value zero.
 */
namespace UnifiedInterop
{
    public enum PROFILE_CONTROL_TYPE
    {
        UNKNOWN,
        KEEP_ANGLE,
        PULLING_DIRECTION,
        REFERENCE_SURFACE,
    }
}
