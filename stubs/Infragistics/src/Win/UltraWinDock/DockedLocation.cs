// Stand-in for the Infragistics control library, built on WinForms: the edge of the host that panes are docked to.
namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation
    {
        DockedLeft,
        DockedRight,
        DockedTop,
        DockedBottom
    }
}
