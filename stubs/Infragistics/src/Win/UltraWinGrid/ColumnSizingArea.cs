// Stand-in for the Infragistics control library, built on WinForms: where a column may be resized from.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ColumnSizingArea
    {
        Default,
        EntireColumn
    }
}
