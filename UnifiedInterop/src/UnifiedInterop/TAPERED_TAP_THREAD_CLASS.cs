/*
 * Thread classes for tapered taps; UNKNOWN is zero, the default value.
 */
namespace UnifiedInterop
{
    public enum TAPERED_TAP_THREAD_CLASS
    {
        UNKNOWN, 
        THREAD_CLASS_1, 
        CUSTOM_CLASS_2
    };
}
