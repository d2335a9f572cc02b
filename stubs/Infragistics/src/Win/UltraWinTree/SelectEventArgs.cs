// Stand-in for the Infragistics control library, built on WinForms: the nodes that are selected after a selection change.
using System;

namespace Infragistics.Win.UltraWinTree
{
    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }

        public SelectedNodesCollection NewSelections { get; }
    }
}
