// Stand-in for the Infragistics control library, built on WinForms: the tool that an event is about.
using System;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool) { Tool = tool; }

        public ToolBase Tool { get; }
    }
}
