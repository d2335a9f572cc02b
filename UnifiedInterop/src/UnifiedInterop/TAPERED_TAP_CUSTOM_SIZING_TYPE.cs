/*
 * Custom sizing kinds for tapered taps; UNKNOWN is the zero default.
 */
namespace UnifiedInterop
{
    public enum TAPERED_TAP_CUSTOM_SIZING_TYPE
    {
        UNKNOWN,
        MINOR_DIA_WITH_COSMETIC_THREAD,
        MAJOR_DIA,
    }
}
