// Stand-in for the Infragistics control library, built on WinForms: the items of a value list, raising Changed so that the control showing them refreshes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
    public class ValueListItemsCollection : IEnumerable<ValueListItem>, IEnumerable
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();
        private readonly ValueList owner;

        internal ValueListItemsCollection(ValueList owner) { this.owner = owner; }

        internal event EventHandler Changed;

        public int Count { get { return items.Count; } }

        public ValueListItem this[int index] { get { return items[index]; } }

        public ValueListItem Add(ValueListItem item)
        {
            item.ValueList = owner;
            items.Add(item);
            OnChanged();
            return item;
        }

        public ValueListItem Add(object dataValue) { return Add(new ValueListItem(dataValue)); }

        public ValueListItem Add(object dataValue, string displayText) { return Add(new ValueListItem(dataValue, displayText)); }

        public void AddRange(ValueListItem[] range)
        {
            foreach (ValueListItem item in range)
            {
                item.ValueList = owner;
                items.Add(item);
            }
            OnChanged();
        }

        public void Clear()
        {
            items.Clear();
            OnChanged();
        }

        public int IndexOf(ValueListItem item) { return items.IndexOf(item); }

        public IEnumerator<ValueListItem> GetEnumerator() { return items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}
