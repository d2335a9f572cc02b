// Stand-in for the Infragistics control library, built on WinForms: the nodes selected in a tree, or the nodes a selection event is about.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTree
{
    public class SelectedNodesCollection
    {
        private readonly List<UltraTreeNode> list = new List<UltraTreeNode>();
        private readonly UltraTree tree;

        public SelectedNodesCollection() { }

        internal SelectedNodesCollection(UltraTree tree) { this.tree = tree; }

        public int Count { get { return list.Count; } }

        public UltraTreeNode this[int index] { get { return list[index]; } }

        public UltraTreeNode GetItem(int index) { return list[index]; }

        public bool Contains(UltraTreeNode node) { return list.Contains(node); }

        public void Add(UltraTreeNode node)
        {
            if (tree != null)
                tree.SetSelected(node, true);
            else if (!list.Contains(node))
                list.Add(node);
        }

        /// <summary>Unselects every node.</summary>
        public void Clear()
        {
            if (tree != null)
                tree.ClearSelection();
            else
                list.Clear();
        }

        public NodeEnumerator GetEnumerator() { return new NodeEnumerator(list.ToArray()); }

        internal List<UltraTreeNode> List { get { return list; } }
    }
}
