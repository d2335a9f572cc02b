// Stand-in for the Infragistics control library, built on WinForms: the tab whose context menu is about to show; cancelling shows none.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class MdiTabContextMenuEventArgs : CancelableMdiTabEventArgs
    {
        public MdiTabContextMenuEventArgs(MdiTab tab, ContextMenuStrip contextMenu) : base(tab) { ContextMenu = contextMenu; }

        /// <summary>The menu shown when the event is not cancelled.</summary>
        public ContextMenuStrip ContextMenu { get; }
    }
}
