// Stand-in for the Infragistics control library, built on WinForms: the editor button that was clicked.
using System;

namespace Infragistics.Win.UltraWinEditors
{
    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; }
    }
}
