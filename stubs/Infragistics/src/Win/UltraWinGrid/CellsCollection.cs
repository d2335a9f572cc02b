// Stand-in for the Infragistics control library, built on WinForms: the cells of a grid row, by column key, index or column; a cell is made when first asked for.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class CellsCollection
    {
        private readonly Dictionary<string, UltraGridCell> cells = new Dictionary<string, UltraGridCell>();
        private readonly UltraGridRow row;

        internal CellsCollection(UltraGridRow row) { this.row = row; }

        public UltraGridCell this[string columnKey]
        {
            get
            {
                UltraGridCell cell;
                if (!cells.TryGetValue(columnKey, out cell))
                    cells.Add(columnKey, cell = new UltraGridCell(row, columnKey));
                return cell;
            }
        }

        public UltraGridCell this[int columnIndex] { get { return this[row.Band.Columns[columnIndex].Key]; } }

        internal IEnumerable<UltraGridCell> Made { get { return cells.Values; } }
    }
}
