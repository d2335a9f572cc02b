// Stand-in for the Infragistics control library, built on WinForms: the cell that left edit mode, and its node.
using System;

namespace Infragistics.Win.UltraWinTree
{
    public class AfterCellExitEditModeEventArgs : EventArgs
    {
        public AfterCellExitEditModeEventArgs(UltraTreeNodeCell cell) { Cell = cell; }

        public UltraTreeNodeCell Cell { get; }

        public UltraTreeNode Node { get { return Cell.Node; } }
    }
}
