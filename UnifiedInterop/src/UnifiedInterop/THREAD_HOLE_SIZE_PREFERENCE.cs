/*
 * Hole size basis for threads; MAJOR_DIA is 2, as in the shaft enum.
 */
namespace UnifiedInterop
{
    public enum THREAD_HOLE_SIZE_PREFERENCE
    {
        UNKNOWN,
        TAP_DRILL_DIA,
        MAJOR_DIA
    }
}
