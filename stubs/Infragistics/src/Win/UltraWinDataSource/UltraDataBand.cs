// Stand-in for the Infragistics control library, built on WinForms: the band of a data source: its columns.
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataBand
    {
        private readonly UltraDataColumnsCollection columns;

        internal UltraDataBand(DataTable table) { columns = new UltraDataColumnsCollection(table); }

        public UltraDataColumnsCollection Columns { get { return columns; } }
    }
}
