// Stand-in for the Infragistics control library, built on WinForms: the selected items of a list view, read from the ListView's items.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    public class UltraListViewSelectedItemsCollection : IEnumerable<UltraListViewItem>, IEnumerable
    {
        private readonly UltraListView control;

        internal UltraListViewSelectedItemsCollection(UltraListView control) { this.control = control; }

        public int Count { get { return Items().Count; } }

        public UltraListViewItem this[int index] { get { return Items()[index]; } }

        public void Add(UltraListViewItem item) { control.SetSelected(item, true); }

        /// <summary>Selects the item; with clearExistingSelection it becomes the only selected one.</summary>
        public void Add(UltraListViewItem item, bool clearExistingSelection)
        {
            if (clearExistingSelection)
                Clear();
            Add(item);
        }

        public void Remove(UltraListViewItem item) { control.SetSelected(item, false); }

        public void Clear()
        {
            foreach (UltraListViewItem item in Items())
                control.SetSelected(item, false);
        }

        public IEnumerator<UltraListViewItem> GetEnumerator() { return Items().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return Items().GetEnumerator(); }

        private List<UltraListViewItem> Items()
        {
            // Read from the items: Mono's ListView counts no selection before its window exists.
            List<UltraListViewItem> list = new List<UltraListViewItem>();
            foreach (ListViewItem view in ((ListView)control).Items)
            {
                UltraListViewItem item = view.Tag as UltraListViewItem;
                if (item != null && view.Selected)
                    list.Add(item);
            }
            return list;
        }
    }
}
