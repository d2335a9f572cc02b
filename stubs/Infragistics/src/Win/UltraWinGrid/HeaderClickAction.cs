// Stand-in for the Infragistics control library, built on WinForms: what a click on a column header does.
namespace Infragistics.Win.UltraWinGrid
{
    public enum HeaderClickAction
    {
        Default,
        SortMulti
    }
}
