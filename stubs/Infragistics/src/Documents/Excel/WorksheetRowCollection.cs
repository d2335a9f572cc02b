// Stand-in for the Infragistics control library, built on WinForms: the rows of a worksheet, by index; a row is made when first asked for.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
    public class WorksheetRowCollection : IEnumerable<WorksheetRow>, IEnumerable
    {
        private readonly SortedDictionary<int, WorksheetRow> rows = new SortedDictionary<int, WorksheetRow>();

        public WorksheetRow this[int index]
        {
            get
            {
                WorksheetRow row;
                if (!rows.TryGetValue(index, out row))
                    rows.Add(index, row = new WorksheetRow(index));
                return row;
            }
        }

        /// <summary>The rows made so far, in order.</summary>
        public IEnumerator<WorksheetRow> GetEnumerator() { return rows.Values.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
