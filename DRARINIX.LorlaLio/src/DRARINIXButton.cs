namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// The suite's push button: an Ultra button with its hot-track and pressed appearances.
    /// </summary>
    public class DRARINIXButton : Infragistics.Win.Misc.UltraButton
    {
    }
}
