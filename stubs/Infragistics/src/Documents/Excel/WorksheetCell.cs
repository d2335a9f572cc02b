// Stand-in for the Infragistics control library, built on WinForms: a cell of a worksheet: a value and a format.
namespace Infragistics.Documents.Excel
{
    public class WorksheetCell
    {
        private readonly WorksheetCellFormat cellFormat = new WorksheetCellFormat();

        internal WorksheetCell(int columnIndex) { ColumnIndex = columnIndex; }

        public int ColumnIndex { get; }

        public object Value { get; set; }

        public WorksheetCellFormat CellFormat { get { return cellFormat; } }
    }
}
