// Stand-in for the Infragistics control library, built on WinForms: the items of a list tool.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ListToolItemsCollection : IEnumerable<ListToolItem>, IEnumerable
    {
        private readonly List<ListToolItem> items = new List<ListToolItem>();
        private readonly ListTool owner;

        internal ListToolItemsCollection(ListTool owner) { this.owner = owner; }

        public ListToolItem Insert(int index, string key, string text)
        {
            ListToolItem item = new ListToolItem(key, text) { Owner = owner };
            items.Insert(System.Math.Min(System.Math.Max(index, 0), items.Count), item);
            Changed();
            return item;
        }

        public void Clear()
        {
            items.Clear();
            Changed();
        }

        public IEnumerator<ListToolItem> GetEnumerator() { return items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        private void Changed()
        {
            UltraToolbarsManager manager = owner.ToolbarsManager;
            if (manager != null)
                manager.Invalidate();
        }
    }
}
