// Stand-in for the Infragistics control library, built on WinForms: the item that was double-clicked.
using System;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemDoubleClickEventArgs : EventArgs
    {
        public ItemDoubleClickEventArgs(UltraListViewItem item) { Item = item; }

        public UltraListViewItem Item { get; }
    }
}
