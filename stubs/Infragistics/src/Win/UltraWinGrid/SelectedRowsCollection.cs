// Stand-in for the Infragistics control library, built on WinForms: the selected rows of a grid, read from the DataGridView.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class SelectedRowsCollection : IEnumerable<UltraGridRow>, IEnumerable
    {
        private readonly UltraGrid grid;

        internal SelectedRowsCollection(UltraGrid grid) { this.grid = grid; }

        public void Clear() { grid.ClearSelection(); }

        public IEnumerator<UltraGridRow> GetEnumerator() { return Rows().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        private List<UltraGridRow> Rows()
        {
            List<UltraGridRow> list = new List<UltraGridRow>();
            foreach (DataGridViewRow view in ((DataGridView)grid).SelectedRows)
            {
                UltraGridRow row = grid.Rows[view.Index];
                if (row != null)
                    list.Add(row);
            }
            list.Sort(delegate (UltraGridRow a, UltraGridRow b) { return a.Index.CompareTo(b.Index); });
            return list;
        }
    }
}
