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

        public void AddRange(UltraListViewSubItemColumn[] columns)
        {
            list.AddRange(columns);
            control.RebuildColumns();
        }

        public IEnumerator<UltraListViewSubItemColumn> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
