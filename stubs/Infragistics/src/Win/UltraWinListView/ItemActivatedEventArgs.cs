// Stand-in for the Infragistics control library, built on WinForms: the item that was activated (double click or enter).
using System;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemActivatedEventArgs : EventArgs
    {
        public ItemActivatedEventArgs(UltraListViewItem item) { Item = item; }

        public UltraListViewItem Item { get; }
    }
}
