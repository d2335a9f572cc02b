// Stand-in for the Infragistics control library, built on WinForms: the rows of a data source, each a row of the data table.
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataRowsCollection : IEnumerable<UltraDataRow>, IEnumerable
    {
        private readonly List<UltraDataRow> list = new List<UltraDataRow>();
        private readonly DataTable table;

        internal UltraDataRowsCollection(DataTable table) { this.table = table; }

        public int Count { get { return list.Count; } }

        public UltraDataRow this[int index] { get { return list[index]; } }

        /// <summary>Adds an empty row at the end.</summary>
        public UltraDataRow Add()
        {
            DataRow row = table.NewRow();
            table.Rows.Add(row);
            UltraDataRow dataRow = new UltraDataRow(row, this);
            list.Add(dataRow);
            return dataRow;
        }

        public int IndexOf(UltraDataRow row) { return list.IndexOf(row); }

        public IEnumerator<UltraDataRow> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
