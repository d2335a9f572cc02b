// Stand-in for the Infragistics control library, built on WinForms: the sort order shown on a column.
namespace Infragistics.Win.UltraWinGrid
{
    public enum SortIndicator
    {
        None,
        Ascending
    }
}
