// Stand-in for the Infragistics control library, built on WinForms: the editor button that was clicked.
using System;

namespace Infragistics.Win.UltraWinEditors
{
    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButton button, object context)
        {
            Button = button;
            Context = context;
        }

        public EditorButton Button { get; }

        public object Context { get; }
    }
}
