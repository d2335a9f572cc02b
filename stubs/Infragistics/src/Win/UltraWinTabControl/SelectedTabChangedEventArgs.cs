// Stand-in for the Infragistics control library, built on WinForms: the tab that became selected, and the one before it.
using System;

namespace Infragistics.Win.UltraWinTabControl
{
    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab, UltraTab previousSelectedTab)
        {
            Tab = tab;
            PreviousSelectedTab = previousSelectedTab;
        }

        public UltraTab Tab { get; }

        public UltraTab PreviousSelectedTab { get; }
    }
}
