/*
 * Shaft size basis for threads; MAJOR_DIA is 2, as in the hole enum.
 */
namespace UnifiedInterop
{
    public enum THREAD_SHAFT_SIZE_PREFERENCE
    {
        UNKNOWN,
        SHAFT_DIA,
        MAJOR_DIA
    }
}
