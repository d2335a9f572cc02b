// Stand-in for the Infragistics control library, built on WinForms: the handler of a list view's ItemActivated event.
namespace Infragistics.Win.UltraWinListView
{
    public delegate void ItemActivatedEventHandler(object sender, ItemActivatedEventArgs e);
}
