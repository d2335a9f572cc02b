// Stand-in for the Infragistics control library, built on WinForms: a tool event that the handler may cancel.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinToolbars
{
    public class CancelableToolEventArgs : CancelEventArgs
    {
        public CancelableToolEventArgs(ToolBase tool) { Tool = tool; }

        public ToolBase Tool { get; }
    }
}
