// Stand-in for the Infragistics control library, built on WinForms: the handler of AfterPaneButtonClick.
namespace Infragistics.Win.UltraWinDock
{
    public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);
}
