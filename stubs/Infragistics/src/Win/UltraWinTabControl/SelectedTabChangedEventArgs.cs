// Stand-in for the Infragistics control library, built on WinForms: the tab that became selected.
using System;

namespace Infragistics.Win.UltraWinTabControl
{
    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab) { Tab = tab; }

        public UltraTab Tab { get; }
    }
}
