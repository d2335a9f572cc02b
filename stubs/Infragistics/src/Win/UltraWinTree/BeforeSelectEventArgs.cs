// Stand-in for the Infragistics control library, built on WinForms: the nodes that a selection change will select, which the handler may cancel.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTree
{
    public class BeforeSelectEventArgs : CancelEventArgs
    {
        public BeforeSelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }

        public SelectedNodesCollection NewSelections { get; }
    }
}
