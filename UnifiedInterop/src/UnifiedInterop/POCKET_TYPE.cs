/*
 * Pocket shape kinds; UNKNOWN is zero, so it is the default value.
 */
namespace UnifiedInterop
{
    public enum POCKET_TYPE
    {
        UNKNOWN,
        RECTANGLE,
        CYLINDER,
        GENERAL
    }
}
