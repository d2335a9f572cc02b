// Stand-in for the Infragistics control library, built on WinForms: the handler of a list view's ItemSelectionChanged event.
namespace Infragistics.Win.UltraWinListView
{
    public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);
}
