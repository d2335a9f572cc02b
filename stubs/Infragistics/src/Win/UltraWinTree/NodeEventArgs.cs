// Stand-in for the Infragistics control library, built on WinForms: the node a tree event is about.
using System;

namespace Infragistics.Win.UltraWinTree
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }

        public UltraTreeNode TreeNode { get; }
    }
}
