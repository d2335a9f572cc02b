// Stand-in for the Infragistics control library, built on WinForms: the handler of an event after a cell went into edit mode.
namespace Infragistics.Win.UltraWinTree
{
    public delegate void AfterCellEnterEditModeEventHandler(object sender, AfterCellEnterEditModeEventArgs e);
}
