// Stand-in for the Infragistics control library, built on WinForms: the items of a list view, by index or key.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinListView
{
    public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>, IEnumerable
    {
        private readonly List<UltraListViewItem> list = new List<UltraListViewItem>();
        private readonly UltraListView control;

        internal UltraListViewItemsCollection(UltraListView control) { this.control = control; }

        public UltraListView Control { get { return control; } }

        public int Count { get { return list.Count; } }

        public UltraListViewItem this[int index] { get { return list[index]; } }

        public UltraListViewItem this[string key]
        {
            get
            {
                int index = IndexOfKey(key);
                if (index < 0)
                    throw new ArgumentException("No item has the key '" + key + "'.");
                return list[index];
            }
        }

        public UltraListViewItem Add(UltraListViewItem item)
        {
            Insert(list.Count, item);
            return item;
        }

        public UltraListViewItem Add(string key, object value)
        {
            UltraListViewItem item = new UltraListViewItem(value);
            item.Key = key;
            return Add(item);
        }

        public void AddRange(UltraListViewItem[] items)
        {
            foreach (UltraListViewItem item in items)
                Add(item);
        }

        public void Insert(int index, UltraListViewItem item)
        {
            item.Collection = this;
            list.Insert(index, item);
            control.OnItemAdded(item);
        }

        public void Remove(UltraListViewItem item)
        {
            if (!list.Remove(item))
                return;
            control.OnItemRemoved(item);
            item.Collection = null;
        }

        public void RemoveAt(int index) { Remove(list[index]); }

        public void Clear()
        {
            foreach (UltraListViewItem item in list)
            {
                item.View = null;
                item.Collection = null;
            }
            list.Clear();
            control.OnItemsCleared();
        }

        public bool Contains(UltraListViewItem item) { return list.Contains(item); }

        public bool Exists(string key) { return IndexOfKey(key) >= 0; }

        public int IndexOf(UltraListViewItem item) { return list.IndexOf(item); }

        public int IndexOfKey(string key)
        {
            for (int i = 0; i < list.Count; i++)
                if (list[i].Key == key)
                    return i;
            return -1;
        }

        public IEnumerator<UltraListViewItem> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }

        /// <summary>The item's index among the shown items.</summary>
        internal int ViewIndexOf(UltraListViewItem item)
        {
            int n = 0;
            foreach (UltraListViewItem other in list)
            {
                if (other == item)
                    break;
                if (other.View != null)
                    n++;
            }
            return n;
        }
    }
}
