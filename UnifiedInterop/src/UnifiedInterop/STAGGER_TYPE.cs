/*
 * Stagger kinds for patterned rows; UNKNOWN is zero, the default value.
 */
namespace UnifiedInterop
{
    public enum STAGGER_TYPE
    {
        UNKNOWN,
        MORE_INSTANCE_IN_REFERENCE_ROW,
        MORE_INSTANCE_IN_ADJACENT_ROW,
        DIRECTION_1,
        DIRECTION_2,
        ANGLE
    }
}
