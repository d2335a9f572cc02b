// Stand-in for the Infragistics control library, built on WinForms: a worksheet: rows and columns made when first asked for, and merged regions.
namespace Infragistics.Documents.Excel
{
    public class Worksheet
    {
        private readonly WorksheetRowCollection rows = new WorksheetRowCollection();
        private readonly WorksheetColumnCollection columns = new WorksheetColumnCollection();
        private readonly WorksheetMergedCellsRegionCollection mergedCellsRegions = new WorksheetMergedCellsRegionCollection();

        internal Worksheet(string name) { Name = name; }

        public string Name { get; set; }

        public WorksheetRowCollection Rows { get { return rows; } }

        public WorksheetColumnCollection Columns { get { return columns; } }

        public WorksheetMergedCellsRegionCollection MergedCellsRegions { get { return mergedCellsRegions; } }
    }
}
