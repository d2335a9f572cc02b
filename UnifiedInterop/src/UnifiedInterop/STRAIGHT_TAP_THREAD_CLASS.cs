/*
 * Thread classes for straight taps; an unset field reads as UNKNOWN.
 */
namespace UnifiedInterop
{
    public enum STRAIGHT_TAP_THREAD_CLASS
    {
        UNKNOWN,
        THREAD_CLASS_1B,
        CUSTOM_CLASS_2B,
        CUSTOM_CLASS_3B,
    }
}
