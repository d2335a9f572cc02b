// Stand-in for the Infragistics control library, built on WinForms: the panes that an event is about.
using System;

namespace Infragistics.Win.UltraWinDock
{
    public class PanesEventArgs : EventArgs
    {
        public PanesEventArgs(DockableControlPane[] panes) { Panes = panes; }

        public DockableControlPane[] Panes { get; }
    }
}
