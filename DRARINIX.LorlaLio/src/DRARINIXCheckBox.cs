namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// The suite's check box: an Ultra check editor.
    /// </summary>
    public class DRARINIXCheckBox : Infragistics.Win.UltraWinEditors.UltraCheckEditor
    {
    }
}
