// Stand-in for the Infragistics control library, built on WinForms: a data source of one band of columns and rows, kept in a DataTable that grids bind to.
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataSource : Component, ISupportInitialize, IListSource
    {
        private readonly DataTable table = new DataTable("Band 0");
        private readonly UltraDataBand band;
        private readonly UltraDataRowsCollection rows;

        public UltraDataSource()
        {
            band = new UltraDataBand(table);
            rows = new UltraDataRowsCollection(table);
        }

        public UltraDataSource(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public UltraDataBand Band { get { return band; } }

        public UltraDataRowsCollection Rows { get { return rows; } }

        public bool ContainsListCollection { get { return false; } }

        public IList GetList() { return table.DefaultView; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
