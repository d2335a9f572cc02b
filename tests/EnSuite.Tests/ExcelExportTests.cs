/*
 * Builds a three-row grid with one hidden column, one renamed header and one hidden row, and
 * exports it into a worksheet below a bold, merged label row. The workbook is written as BIFF8
 * .xls and read back with NPOI, which checks that only the visible columns and rows arrive, in
 * order, with the header caption as shown in the grid.
 */
using System.Data;
using System.IO;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace EnSuite.Tests
{
    // The BOM and assembly-compare "Save as Excel" path: a grid exported into a worksheet below
    // header rows, written as .xls and read back.
    public class ExcelExportTests
    {
        [Fact]
        public void GridExportWritesVisibleColumnsAndRowsToXls()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Component");
            table.Columns.Add("Quantity", typeof(int));
            table.Columns.Add("Location");
            table.Rows.Add("Bolt", 4, "a");
            table.Rows.Add("Nut", 2, "b");
            table.Rows.Add("Washer", 8, "c");
            DataSet set = new DataSet();
            set.Tables.Add(table);

            UltraGrid grid = new UltraGrid();
            grid.DataSource = set;
            // Hiding Location and the "Nut" row should drop column 2 and one data row from the
            // export.
            grid.DisplayLayout.Bands[0].Columns["Location"].Hidden = true;
            grid.DisplayLayout.Bands[0].Columns["Quantity"].Header.Caption = "Qty";
            grid.Rows[1].Hidden = true;

            Workbook workbook = new Workbook();
            Worksheet worksheet = workbook.Worksheets.Add("Bill of Materials");
            worksheet.Rows[0].Cells[0].Value = "Model/Assembly Name:";
            worksheet.Rows[0].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            // The merged label spans row 0, columns 0 and 1, and is the only merged region the
            // readback expects.
            worksheet.MergedCellsRegions.Add(0, 0, 0, 1);
            // The export starts at row 2, column 0, so row 1 stays empty, the headers land in row
            // 2 and the data starts in row 3.
            new UltraGridExcelExporter(null).Export(grid, worksheet, 2, 0);

            string file = Path.Combine(Path.GetTempPath(), "EnSuiteExport.xls");
            BIFF8Writer.WriteWorkbookToFile(workbook, file);

            using (FileStream stream = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheet("Bill of Materials");
                Assert.Equal("Model/Assembly Name:", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(1, sheet.NumMergedRegions);
                Assert.Equal("Component", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal("Qty", sheet.GetRow(2).GetCell(1).StringCellValue);
                // The hidden column leaves no cell at all in column 2, not even an empty one.
                Assert.Null(sheet.GetRow(2).GetCell(2));
                Assert.Equal("Bolt", sheet.GetRow(3).GetCell(0).StringCellValue);
                Assert.Equal(4, sheet.GetRow(3).GetCell(1).NumericCellValue);
                // With Nut hidden, Washer moves up to row 4 and nothing is written to row 5.
                Assert.Equal("Washer", sheet.GetRow(4).GetCell(0).StringCellValue);
                Assert.Null(sheet.GetRow(5));
            }
            // The file is removed only when every assert has passed.
            File.Delete(file);
        }
    }
}
