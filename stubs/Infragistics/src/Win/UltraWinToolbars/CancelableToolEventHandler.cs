// Stand-in for the Infragistics control library, built on WinForms: the handler of cancelable tool events.
namespace Infragistics.Win.UltraWinToolbars
{
    public delegate void CancelableToolEventHandler(object sender, CancelableToolEventArgs e);
}
