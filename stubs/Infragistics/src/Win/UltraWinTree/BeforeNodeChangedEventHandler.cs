// Stand-in for the Infragistics control library, built on WinForms: the handler of an event before a node changes.
namespace Infragistics.Win.UltraWinTree
{
    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);
}
