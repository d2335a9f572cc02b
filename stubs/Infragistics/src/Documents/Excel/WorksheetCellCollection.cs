// Stand-in for the Infragistics control library, built on WinForms: the cells of a row, by column index; a cell is made when first asked for.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
    public class WorksheetCellCollection : IEnumerable<WorksheetCell>, IEnumerable
    {
        private readonly SortedDictionary<int, WorksheetCell> cells = new SortedDictionary<int, WorksheetCell>();

        public WorksheetCell this[int columnIndex]
        {
            get
            {
                WorksheetCell cell;
                if (!cells.TryGetValue(columnIndex, out cell))
                    cells.Add(columnIndex, cell = new WorksheetCell(columnIndex));
                return cell;
            }
        }

        public IEnumerator<WorksheetCell> GetEnumerator() { return cells.Values.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
