namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// What a unit label shows: nothing, the linear unit or the angular unit.
    /// </summary>
    public enum UnitType
    {
        None,
        LinearUnits,
        AngularUnits
    }
}
