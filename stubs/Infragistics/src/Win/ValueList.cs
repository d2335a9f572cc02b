// Stand-in for the Infragistics control library, built on WinForms: a list of value items that a combo, option set or cell chooses from.
using System;

namespace Infragistics.Win
{
    public class ValueList : Infragistics.Shared.KeyedSubObjectBase
    {
        private readonly ValueListItemsCollection items;

        public ValueList()
        {
            items = new ValueListItemsCollection(this);
            SelectedItemIndex = -1;
        }

        public ValueList(int id) : this() { }

        public ValueListItemsCollection ValueListItems { get { return items; } }

        public int SelectedItemIndex { get; set; }

        public int ItemHeight { get; set; }

        public Appearance Appearance { get; set; } = new Appearance();

        public ValueListSortStyle SortStyle { get; set; }

        /// <summary>The text of the item at the index, or an empty string.</summary>
        public string GetText(int index)
        {
            return index >= 0 && index < items.Count ? items[index].DisplayText : string.Empty;
        }

        /// <summary>The first item whose data value equals the given value.</summary>
        public ValueListItem FindByDataValue(object dataValue)
        {
            foreach (ValueListItem item in items)
                if (Equals(item.DataValue, dataValue))
                    return item;
            return null;
        }
    }
}
