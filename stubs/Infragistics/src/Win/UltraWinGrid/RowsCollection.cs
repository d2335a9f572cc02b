// Stand-in for the Infragistics control library, built on WinForms: the rows of a grid, one for each item of the bound list, in the list's order.
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Infragistics.Win.UltraWinGrid
{
    public class RowsCollection : IEnumerable<UltraGridRow>, IEnumerable
    {
        private readonly Dictionary<object, UltraGridRow> rows = new Dictionary<object, UltraGridRow>();
        private readonly UltraGrid grid;

        internal RowsCollection(UltraGrid grid) { this.grid = grid; }

        public int Count { get { return grid.List != null ? grid.List.Count : 0; } }

        public UltraGridRow this[int index] { get { return RowOf(index); } }

        /// <summary>The row of the bound list's item at the given index.</summary>
        public UltraGridRow GetRowWithListIndex(int listIndex) { return RowOf(listIndex); }

        /// <summary>The number of rows that are not hidden.</summary>
        public int VisibleRowCount
        {
            get
            {
                int n = 0;
                foreach (UltraGridRow row in this)
                    if (!row.Hidden)
                        n++;
                return n;
            }
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            int count = Count;
            for (int i = 0; i < count; i++)
                yield return RowOf(i);
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal UltraGridRow RowOf(int index)
        {
            IList list = grid.List;
            if (list == null || index < 0 || index >= list.Count)
                return null;
            object key = KeyOf(list[index]);
            UltraGridRow row;
            if (!rows.TryGetValue(key, out row))
                rows.Add(key, row = new UltraGridRow(grid, key));
            return row;
        }

        internal int IndexOf(object key)
        {
            IList list = grid.List;
            if (list == null)
                return -1;
            for (int i = 0; i < list.Count; i++)
                if (Equals(KeyOf(list[i]), key))
                    return i;
            return -1;
        }

        internal void Reset() { rows.Clear(); }

        /// <summary>A DataRowView is known by its DataRow, which outlives the view.</summary>
        private static object KeyOf(object item)
        {
            DataRowView view = item as DataRowView;
            return view != null ? view.Row : item;
        }
    }
}
