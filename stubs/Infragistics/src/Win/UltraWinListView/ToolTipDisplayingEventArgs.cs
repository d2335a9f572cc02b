// Stand-in for the Infragistics control library, built on WinForms: the item whose tip is about to show; the handler may cancel it.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
    public class ToolTipDisplayingEventArgs : CancelEventArgs
    {
        public ToolTipDisplayingEventArgs(UltraListViewItem item) { Item = item; }

        public UltraListViewItem Item { get; }
    }
}
