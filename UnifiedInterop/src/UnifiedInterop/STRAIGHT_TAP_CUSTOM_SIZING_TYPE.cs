/*
 * Custom sizing kinds for straight taps; UNKNOWN is the zero default.
 */
namespace UnifiedInterop
{
    public enum STRAIGHT_TAP_CUSTOM_SIZING_TYPE
    {
        UNKNOWN,
        TAP_DRILL_DIA,
        TAP_DRILL_DIA_WITH_COSMETIC_THREAD,
        MAJOR_DIA
    }
}
