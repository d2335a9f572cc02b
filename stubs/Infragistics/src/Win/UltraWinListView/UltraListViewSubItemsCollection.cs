// Stand-in for the Infragistics control library, built on WinForms: the sub-items of an item, one per sub-item column, made when first asked for.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinListView
{
    public class UltraListViewSubItemsCollection
    {
        private readonly List<UltraListViewSubItem> list = new List<UltraListViewSubItem>();
        private readonly UltraListViewItem item;

        internal UltraListViewSubItemsCollection(UltraListViewItem item, UltraListViewSubItem[] subItems)
        {
            this.item = item;
            if (subItems != null)
                foreach (UltraListViewSubItem subItem in subItems)
                {
                    UltraListViewSubItem own = subItem ?? new UltraListViewSubItem();
                    own.Item = item;
                    list.Add(own);
                }
        }

        public UltraListViewSubItem this[int index]
        {
            get
            {
                while (list.Count <= index)
                    list.Add(new UltraListViewSubItem { Item = item });
                return list[index];
            }
        }
    }
}
