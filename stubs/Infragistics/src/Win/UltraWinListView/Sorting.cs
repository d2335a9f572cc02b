// Stand-in for the Infragistics control library, built on WinForms: the sort order of a column.
namespace Infragistics.Win.UltraWinListView
{
    public enum Sorting
    {
        None,
        Ascending
    }
}
