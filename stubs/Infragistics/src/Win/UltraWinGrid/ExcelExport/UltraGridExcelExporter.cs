// Stand-in for the Infragistics control library, built on WinForms: copies a grid's visible columns and rows into a worksheet, headers in bold above the values.
using System.ComponentModel;
using Infragistics.Documents.Excel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter() { }

        public UltraGridExcelExporter(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>Writes the grid into the worksheet from the given row and column on.</summary>
        public void Export(UltraGrid grid, Worksheet worksheet, int startRow, int startColumn)
        {
            UltraGridBand band = grid.DisplayLayout.Bands[0];
            int column = startColumn;
            foreach (UltraGridColumn gridColumn in band.Columns)
            {
                if (gridColumn.Hidden)
                    continue;
                WorksheetCell header = worksheet.Rows[startRow].Cells[column++];
                header.Value = gridColumn.Header.Caption;
                header.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            }
            int row = startRow + 1;
            foreach (UltraGridRow gridRow in grid.Rows)
            {
                if (gridRow.Hidden)
                    continue;
                column = startColumn;
                foreach (UltraGridColumn gridColumn in band.Columns)
                {
                    if (gridColumn.Hidden)
                        continue;
                    object value = gridRow.Cells[gridColumn.Key].Value;
                    worksheet.Rows[row].Cells[column++].Value = value is System.DBNull ? null : value;
                }
                row++;
            }
        }
    }
}
