/*
 * Tells whether spacing and length are given as distance or angle.
 */
namespace UnifiedInterop
{
    public enum SPACING_AND_LENGTH_TYPE
    {
        UNKNOWN,
        DISTANCE,
        ANGLE
    }
}
