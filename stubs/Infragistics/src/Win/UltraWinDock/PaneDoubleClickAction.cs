// Stand-in for the Infragistics control library, built on WinForms: what a double click on a pane's caption does.
namespace Infragistics.Win.UltraWinDock
{
    public enum PaneDoubleClickAction
    {
        Default,
        FastAutoHide
    }
}
