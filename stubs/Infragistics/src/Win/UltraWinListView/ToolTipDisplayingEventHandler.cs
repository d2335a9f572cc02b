// Stand-in for the Infragistics control library, built on WinForms: the handler of a list view's ToolTipDisplaying event.
namespace Infragistics.Win.UltraWinListView
{
    public delegate void ToolTipDisplayingEventHandler(object sender, ToolTipDisplayingEventArgs e);
}
