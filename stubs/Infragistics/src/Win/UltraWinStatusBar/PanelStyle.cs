// Stand-in for the Infragistics control library, built on WinForms: what a status bar panel shows.
namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelStyle
    {
        Default,
        ProgressBar
    }
}
