// Stand-in for the Infragistics control library, built on WinForms: the MDI tab an event is about.
using System;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class MdiTabEventArgs : EventArgs
    {
        public MdiTabEventArgs(MdiTab tab) { Tab = tab; }

        public MdiTab Tab { get; }
    }
}
