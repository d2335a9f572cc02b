namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// The suite's list view: an Ultra list view (list, details, icons, tiles).
    /// </summary>
    public class DRARINIXListView : Infragistics.Win.UltraWinListView.UltraListView
    {
    }
}
