// Stand-in for the Infragistics control library, built on WinForms: the items selected after a selection change.
using System;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection selectedItems) { SelectedItems = selectedItems; }

        public UltraListViewSelectedItemsCollection SelectedItems { get; }
    }
}
