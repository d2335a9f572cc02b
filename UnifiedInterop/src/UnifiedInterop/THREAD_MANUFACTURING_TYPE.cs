/*
 * Thread manufacturing methods; UNKNOWN is the zero default for unset fields.
 */
namespace UnifiedInterop
{
    public enum THREAD_MANUFACTURING_TYPE
    {
        UNKNOWN,
        CUT,
        ROLLED,
        GROUND,
        MILLED,
    }
}
