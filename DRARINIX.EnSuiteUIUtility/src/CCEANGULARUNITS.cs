namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Angular display units, in the order of the unit combo boxes.
    /// </summary>
    public enum CCEANGULARUNITS
    {
        [StringValue("deg")]
        Degree,
        [StringValue("rad")]
        Radian
    }
}
