/*
 * Surface a thread lies on, cylinder or cone; UNKNOWN is zero.
 */
namespace UnifiedInterop
{
    public enum THREAD_SURFACE_TYPE
    {
        UNKNOWN,
        CYLINDER,
        CONE
    }
}
