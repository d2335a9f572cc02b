// Stand-in for the Infragistics control library, built on WinForms: the cell a grid event is about.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }

        public UltraGridCell Cell { get; }
    }
}
