// Stand-in for the Infragistics control library, built on WinForms: the columns of a data band, each a column of the data table.
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>, IEnumerable
    {
        private readonly List<UltraDataColumn> list = new List<UltraDataColumn>();
        private readonly DataTable table;

        internal UltraDataColumnsCollection(DataTable table) { this.table = table; }

        public UltraDataColumn Add(UltraDataColumn column)
        {
            list.Add(column);
            table.Columns.Add(column.Key, column.DataType);
            return column;
        }

        public void AddRange(object[] columns)
        {
            foreach (object column in columns)
                Add((UltraDataColumn)column);
        }

        public IEnumerator<UltraDataColumn> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
