// Stand-in for the Infragistics control library, built on WinForms: the pane that an event is about.
using System;

namespace Infragistics.Win.UltraWinDock
{
    public class PaneEventArgs : EventArgs
    {
        public PaneEventArgs(DockableControlPane pane) { Pane = pane; }

        public DockableControlPane Pane { get; }
    }
}
