// Stand-in for the Infragistics control library, built on WinForms: the node a tree event is about, before the change, which the handler may cancel.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTree
{
    public class CancelableNodeEventArgs : CancelEventArgs
    {
        public CancelableNodeEventArgs(UltraTreeNode node) { TreeNode = node; }

        public UltraTreeNode TreeNode { get; }
    }
}
