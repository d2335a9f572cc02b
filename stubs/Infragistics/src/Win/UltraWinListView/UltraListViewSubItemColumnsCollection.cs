// Stand-in for the Infragistics control library, built on WinForms: the sub-item columns of a list view.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinListView
{
    public class UltraListViewSubItemColumnsCollection : IEnumerable<UltraListViewSubItemColumn>, IEnumerable
    {
        private readonly List<UltraListViewSubItemColumn> list = new List<UltraListViewSubItemColumn>();
        private readonly UltraListView control;

        internal UltraListViewSubItemColumnsCollection(UltraListView control) { this.control = control; }

        public int Count { get { return list.Count; } }

        public UltraListViewSubItemColumn this[int index] { get { return list[index]; } }

        public UltraListViewSubItemColumn this[string key] { get { return list[IndexOfKey(key)]; } }

        public UltraListViewSubItemColumn Add(string key)
        {
            UltraListViewSubItemColumn column = new UltraListViewSubItemColumn(key);
            list.Add(column);
            control.RebuildColumns();
            return column;
        }

        public void AddRange(UltraListViewSubItemColumn[] columns)
        {
            list.AddRange(columns);
            control.RebuildColumns();
        }

        public int IndexOfKey(string key)
        {
            for (int i = 0; i < list.Count; i++)
                if (list[i].Key == key)
                    return i;
            return -1;
        }

        public IEnumerator<UltraListViewSubItemColumn> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
