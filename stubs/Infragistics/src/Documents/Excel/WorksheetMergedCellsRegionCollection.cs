// Stand-in for the Infragistics control library, built on WinForms: the merged regions of a worksheet.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// Lists merged regions in the order added; unlike Infragistics, Add never throws on
    /// overlapping or out-of-range regions.
    /// </summary>
    public class WorksheetMergedCellsRegionCollection : IEnumerable<WorksheetMergedCellsRegion>, IEnumerable
    {
        private readonly List<WorksheetMergedCellsRegion> list = new List<WorksheetMergedCellsRegion>();

        public WorksheetMergedCellsRegion Add(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            WorksheetMergedCellsRegion region = new WorksheetMergedCellsRegion(firstRow, firstColumn, lastRow, lastColumn);
            list.Add(region);
            return region;
        }

        public IEnumerator<WorksheetMergedCellsRegion> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
