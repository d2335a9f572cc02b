// Stand-in for the Infragistics control library, built on WinForms: the handler of an event after a cell left edit mode.
namespace Infragistics.Win.UltraWinTree
{
    public delegate void AfterCellExitEditModeEventHandler(object sender, AfterCellExitEditModeEventArgs e);
}
