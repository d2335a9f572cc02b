// Stand-in for the Infragistics control library, built on WinForms: which half of a spin button was clicked.
using System;

namespace Infragistics.Win.UltraWinEditors
{
    public class SpinButtonClickEventArgs : EventArgs
    {
        public SpinButtonClickEventArgs(SpinEditorButton button, SpinButtonItem buttonType)
        {
            Button = button;
            ButtonType = buttonType;
        }

        public SpinEditorButton Button { get; }

        public SpinButtonItem ButtonType { get; }
    }
}
