using System;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Visibility bits of the reference entities list; the string values are the list item keys.
    /// </summary>
    [Flags]
    public enum EntityBit
    {
        [StringValue("Point")]
        Point = 1,
        [StringValue("Axis")]
        Axis = 2,
        [StringValue("Plane")]
        Plane = 4,
        [StringValue("C-Sys")]
        CSys = 8,
        [StringValue("Annotation")]
        Annotation = 16,
        [StringValue("Curves")]
        Curves = 32,
        [StringValue("Sheets")]
        Sheets = 64,
        [StringValue("Empty groups")]
        EmptyGroups = 128,
        ESBIT_ALL = 0xFF
    }
}
