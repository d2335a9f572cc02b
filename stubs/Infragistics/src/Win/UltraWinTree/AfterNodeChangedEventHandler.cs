// Stand-in for the Infragistics control library, built on WinForms: the handler of an event after a node changed (expanded, collapsed, checked).
namespace Infragistics.Win.UltraWinTree
{
    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
}
