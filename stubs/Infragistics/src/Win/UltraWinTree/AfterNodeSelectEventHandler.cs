// Stand-in for the Infragistics control library, built on WinForms: the handler of an event after the selection changed.
namespace Infragistics.Win.UltraWinTree
{
    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
}
