namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Linear units, numbered as the default document unit setting stores them.
    /// </summary>
    public enum CCEUNITS
    {
        [StringValue("mm")]
        ES_FILE_UNIT_MILLIMETER,
        [StringValue("inch")]
        INCHES,
        [StringValue("cm")]
        ES_FILE_UNIT_CENTIMETER,
        [StringValue("m")]
        Meters,
        [StringValue("ft")]
        FEET,
        [StringValue("dm")]
        DECIMETER
    }
}
