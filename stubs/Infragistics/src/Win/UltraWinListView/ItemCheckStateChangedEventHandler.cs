// Stand-in for the Infragistics control library, built on WinForms: the handler of a list view's ItemCheckStateChanged event.
namespace Infragistics.Win.UltraWinListView
{
    public delegate void ItemCheckStateChangedEventHandler(object sender, ItemCheckStateChangedEventArgs e);
}
