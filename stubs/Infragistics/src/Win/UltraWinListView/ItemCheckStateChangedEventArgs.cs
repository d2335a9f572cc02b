// Stand-in for the Infragistics control library, built on WinForms: the item whose check box changed.
using System;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemCheckStateChangedEventArgs : EventArgs
    {
        public ItemCheckStateChangedEventArgs(UltraListViewItem item) { Item = item; }

        public UltraListViewItem Item { get; }
    }
}
