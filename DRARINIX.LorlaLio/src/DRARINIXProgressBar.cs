namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// The suite's progress bar: an Ultra progress bar that raises ValueChanged.
    /// </summary>
    public class DRARINIXProgressBar : Infragistics.Win.UltraWinProgressBar.UltraProgressBar
    {
    }
}
