namespace DRARINIX.DisplayComponent
{
    /// <summary>
    /// Tells the active section view feature that a saved view has set a new section plane, so that
    /// it updates its controls.
    /// </summary>
    public delegate void DelgatUpdateSectionViewUI();
}
