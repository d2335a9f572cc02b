/*
 * Thread length limit kinds: full, short of full, or an explicit value.
 */
namespace UnifiedInterop
{
    public enum THREAD_LIMIT_TYPE
    {
        UNKNOWN,
        FULL,
        SHORT_OF_FULL,
        VALUE,
    }
}
