// Stand-in for the Infragistics control library, built on WinForms: what a click on a grid cell does.
namespace Infragistics.Win.UltraWinGrid
{
    public enum CellClickAction
    {
        Default,
        RowSelect
    }
}
