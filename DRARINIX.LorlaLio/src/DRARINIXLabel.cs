namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// The suite's label: an Ultra label whose Appearance gives colours, font, image and alignment.
    /// </summary>
    public class DRARINIXLabel : Infragistics.Win.Misc.UltraLabel
    {
    }
}
