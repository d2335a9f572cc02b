// Stand-in for the Infragistics control library, built on WinForms: the order of the buttons in a pane's caption.
namespace Infragistics.Win.UltraWinDock
{
    public enum CaptionButtonAlignment
    {
        Default,
        FromRightToLeft
    }
}
