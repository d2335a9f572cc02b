namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Angular units a unit label shows (the unit labels share one value).
    /// </summary>
    public enum AngularUnits
    {
        deg,
        rad
    }
}
