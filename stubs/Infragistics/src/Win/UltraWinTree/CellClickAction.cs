// Stand-in for the Infragistics control library, built on WinForms: what a click on a tree cell does.
namespace Infragistics.Win.UltraWinTree
{
    public enum CellClickAction
    {
        Default,
        ActivateCell,
        EditCell
    }
}
