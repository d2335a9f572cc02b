namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The default document unit as stored in CADSettings (units.defaultUnitIdx): the index in the CAD settings
    /// unit list (mm, inch, cm, m), the same order as CCEUNITS.
    /// </summary>
    public enum DefaultUnit
    {
        MILLIMETER = 0,
        INCH = 1,
        CENTIMETER = 2,
        METER = 3
    }
}
