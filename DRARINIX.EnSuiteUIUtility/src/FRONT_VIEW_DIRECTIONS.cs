namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// World axis directions that the front view can be aligned to; the string values are the
    /// texts of the settings combo boxes.
    /// </summary>
    public enum FRONT_VIEW_DIRECTIONS
    {
        [StringValue("+X")]
        XP,
        [StringValue("-X")]
        XN,
        [StringValue("+Y")]
        YP,
        [StringValue("-Y")]
        YN,
        [StringValue("+Z")]
        ZP,
        [StringValue("-Z")]
        ZN
    }
}
