/*
 * Thread bottom limit kinds; the values match THREAD_BOTTOM_TYPE's first four.
 */
namespace UnifiedInterop
{
    public enum THREAD_BOTTOMLIMIT_TYPE
    {
        UNKNOWN,
        DIMENSION,
        SUPPORT_DEPTH,
        UP_TO_PLANE,
    }
}
