// Stand-in for the Infragistics control library, built on WinForms: a row of a data source: its values by column key or index.
using System;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataRow
    {
        private readonly DataRow row;
        private readonly UltraDataRowsCollection rows;

        internal UltraDataRow(DataRow row, UltraDataRowsCollection rows)
        {
            this.row = row;
            this.rows = rows;
        }

        public int Index { get { return rows.IndexOf(this); } }

        public object this[string columnKey]
        {
            get { return row[columnKey]; }
            set { row[columnKey] = value ?? DBNull.Value; }
        }
    }
}
