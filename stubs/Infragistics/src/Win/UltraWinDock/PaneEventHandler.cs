// Stand-in for the Infragistics control library, built on WinForms: the handler of pane events (AfterToggleDockState).
namespace Infragistics.Win.UltraWinDock
{
    public delegate void PaneEventHandler(object sender, PaneEventArgs e);
}
