// Stand-in for the Infragistics control library, built on WinForms: an MDI tab event that the handler may cancel.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class CancelableMdiTabEventArgs : CancelEventArgs
    {
        public CancelableMdiTabEventArgs(MdiTab tab) { Tab = tab; }

        public MdiTab Tab { get; }
    }
}
