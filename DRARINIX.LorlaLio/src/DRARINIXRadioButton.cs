namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// The suite's radio buttons: an Ultra option set, one button per item, CheckedIndex giving the choice.
    /// </summary>
    public class DRARINIXRadioButton : Infragistics.Win.UltraWinEditors.UltraOptionSet
    {
    }
}
