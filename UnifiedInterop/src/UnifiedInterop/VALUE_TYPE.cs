using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// Type of a property value. The names after VARIANT are the ones that
    /// DRARINIXTreeNode.PROPERTY_STR writes to and reads from the model XML.
    /// </summary>
    [ComVisible(true)]
    public enum VALUE_TYPE
    {
        VARIANT,
        BOOL,
        CHARACTER,
        INTEGER,
        DOUBLE,
        VALUE_TYPE_STRING,
        REAL,
        DATE_TIME,
        MASS,
        MASS_X,
        MASS_Y,
        MASS_Z,
        LENGTH,
        ANGLE,
        VOLUME,
        AREA,
        DENSITY,
        PRINCIPAL_X,
        PRINCIPAL_Y,
        PRINCIPAL_Z,
        PRINCIPAL_AXIS_X,
        PRINCIPAL_AXIS_Y,
        PRINCIPAL_AXIS_Z,
        INERTIA,
        INERTIA_XX,
        INERTIA_XY,
        INERTIA_XZ,
        INERTIA_YX,
        INERTIA_YY,
        INERTIA_YZ,
        INERTIA_ZX,
        INERTIA_ZY,
        INERTIA_ZZ,
        ENUMERATOR,
        FLOAT
    }
}
