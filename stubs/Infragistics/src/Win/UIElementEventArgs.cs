// Stand-in for the Infragistics control library, built on WinForms: the element that an element event is about.
using System;

namespace Infragistics.Win
{
    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }

        public UIElement Element { get; }
    }
}
