// Stand-in for the Infragistics control library, built on WinForms: the handler of a list view's ItemDoubleClick event.
namespace Infragistics.Win.UltraWinListView
{
    public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);
}
