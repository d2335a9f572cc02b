/*
 * THREAD_BOTTOMLIMIT_TYPE's four values, in the same order, plus two extent-based options.
 */
namespace UnifiedInterop
{
    public enum THREAD_BOTTOM_TYPE
    {
        UNKNOWN,
        DIMENSION,
        SUPPORT_DEPTH,
        UP_TO_PLANE,
        TO_HOLE_EXTENT, //XF case
        UP_TO_REFERENCE //XF case
    }
}
