// Stand-in for the Infragistics control library, built on WinForms: the handler of cancelable MDI tab events (TabSelecting).
namespace Infragistics.Win.UltraWinTabbedMdi
{
    public delegate void CancelableMdiTabEventHandler(object sender, CancelableMdiTabEventArgs e);
}
