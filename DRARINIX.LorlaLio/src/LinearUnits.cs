namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Linear units a unit label shows (the unit labels share one value).
    /// </summary>
    public enum LinearUnits
    {
        mm,
        cm,
        inch,
        m,
        FEET
    }
}
