// Stand-in for the Infragistics control library, built on WinForms: the handler of events about several panes (AfterSplitterDrag).
namespace Infragistics.Win.UltraWinDock
{
    public delegate void PanesEventHandler(object sender, PanesEventArgs e);
}
