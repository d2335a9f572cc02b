// Stand-in for the Infragistics control library, built on WinForms: a toolbar that was shown or closed.
using System;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolbarModifiedEventArgs : EventArgs
    {
        public ToolbarModifiedEventArgs(UltraToolbar toolbar, ToolbarChangeType toolbarChangeType)
        {
            Toolbar = toolbar;
            ToolbarChangeType = toolbarChangeType;
        }

        public UltraToolbar Toolbar { get; }

        public ToolbarChangeType ToolbarChangeType { get; }
    }
}
