/*
 * Thread kinds: standard, straight pipe or tapered pipe; UNKNOWN is zero.
 */
namespace UnifiedInterop
{
    public enum THREAD_TYPE
    {
        UNKNOWN,
        STANDARD,
        STRAIGHT_PIPE,
        TAPERED_PIPE
    };
}
