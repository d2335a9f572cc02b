// Stand-in for the Infragistics control library, built on WinForms: how a progress bar fills.
namespace Infragistics.Win.UltraWinProgressBar
{
    public enum ProgressBarStyle
    {
        Default,
        Continuous
    }
}
