// Stand-in for the Infragistics control library, built on WinForms: the horizontal alignment of a cell's value.
namespace Infragistics.Documents.Excel
{
    public enum HorizontalCellAlignment
    {
        Default,
        Left,
        Center
    }
}
