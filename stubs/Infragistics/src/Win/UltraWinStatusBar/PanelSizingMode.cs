// Stand-in for the Infragistics control library, built on WinForms: how a status bar panel is sized.
namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode
    {
        Default,
        Spring
    }
}
