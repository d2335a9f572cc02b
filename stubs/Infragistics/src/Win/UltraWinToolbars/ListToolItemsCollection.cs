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

        public int Count { get { return items.Count; } }

        public ListToolItem this[int index] { get { return items[index]; } }

        public ListToolItem this[string key]
        {
            get
            {
                foreach (ListToolItem item in items)
                    if (item.Key == key)
                        return item;
                return null;
            }
        }

        public bool Exists(string key) { return this[key] != null; }

        public ListToolItem Add(ListToolItem item) { return Insert(items.Count, item); }

        public ListToolItem Add(string key, string text) { return Add(new ListToolItem(key, text)); }

        public ListToolItem Insert(int index, ListToolItem item)
        {
            item.Owner = owner;
            items.Insert(System.Math.Min(System.Math.Max(index, 0), items.Count), item);
            Changed();
            return item;
        }

        public ListToolItem Insert(int index, string key, string text) { return Insert(index, new ListToolItem(key, text)); }

        public void Remove(ListToolItem item)
        {
            if (items.Remove(item))
                Changed();
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
            Changed();
        }

        public void Clear()
        {
            items.Clear();
            Changed();
        }

        public int IndexOf(ListToolItem item) { return items.IndexOf(item); }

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
