namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A font that draws text into the current GL context.
    /// </summary>
    public interface IEsFont
    {
        void SetCurrentDC(int currentDC, bool bComputeScalingFactor = false);

        void SetDisplayText(string DisplayString);

        double StartFontDisplay();

        void EndFontDisplay();
    }
}
