// Stand-in for the Infragistics control library, built on WinForms: the handler of an event before the selection changes.
namespace Infragistics.Win.UltraWinTree
{
    public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);
}
