// Stand-in for the Infragistics control library, built on WinForms: the cell that went into edit mode.
using System;

namespace Infragistics.Win.UltraWinTree
{
    public class AfterCellEnterEditModeEventArgs : EventArgs
    {
        public UltraTreeNodeCell Cell { get; }
    }
}
