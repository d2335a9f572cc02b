// Stand-in for the Infragistics control library, built on WinForms: a row of a worksheet: its cells, and the format its cells take where they set none.
namespace Infragistics.Documents.Excel
{
    public class WorksheetRow
    {
        private readonly WorksheetCellCollection cells = new WorksheetCellCollection();
        private readonly WorksheetCellFormat cellFormat = new WorksheetCellFormat();

        internal WorksheetRow(int index) { Index = index; }

        public int Index { get; }

        public WorksheetCellCollection Cells { get { return cells; } }

        public WorksheetCellFormat CellFormat { get { return cellFormat; } }
    }
}
