// Stand-in for the Infragistics control library, built on WinForms: the columns of a worksheet, by index; a column is made when first asked for.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
    public class WorksheetColumnCollection : IEnumerable<WorksheetColumn>, IEnumerable
    {
        private readonly SortedDictionary<int, WorksheetColumn> columns = new SortedDictionary<int, WorksheetColumn>();

        public WorksheetColumn this[int index]
        {
            get
            {
                WorksheetColumn column;
                if (!columns.TryGetValue(index, out column))
                    columns.Add(index, column = new WorksheetColumn(index));
                return column;
            }
        }

        public IEnumerator<WorksheetColumn> GetEnumerator() { return columns.Values.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
