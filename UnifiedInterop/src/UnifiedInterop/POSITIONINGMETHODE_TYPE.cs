/*
 * Positioning method kinds, fitted or incremental; UNKNOWN is the zero default.
 */
namespace UnifiedInterop
{
    public enum POSITIONINGMETHODE_TYPE
    {
        UNKNOWN,
        FITTED,
        INCREMENTAL
    }
}
