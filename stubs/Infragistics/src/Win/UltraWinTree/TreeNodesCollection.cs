// Stand-in for the Infragistics control library, built on WinForms: the child nodes of a tree or a node, kept in step with the TreeView that shows them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTree
{
    public class TreeNodesCollection : IEnumerable<UltraTreeNode>, IEnumerable
    {
        private readonly List<UltraTreeNode> list = new List<UltraTreeNode>();
        private readonly UltraTree tree;

        internal TreeNodesCollection(UltraTree tree, UltraTreeNode parentNode)
        {
            this.tree = tree;
            ParentNode = parentNode;
        }

        /// <summary>The node that owns the collection, or null for the tree's top level.</summary>
        public UltraTreeNode ParentNode { get; }

        /// <summary>The tree that shows the collection, or null while it is in no tree.</summary>
        public UltraTree Tree { get { return tree ?? (ParentNode != null ? ParentNode.Control : null); } }

        public int Count { get { return list.Count; } }

        public UltraTreeNode this[int index] { get { return list[index]; } }

        public UltraTreeNode this[string key]
        {
            get
            {
                foreach (UltraTreeNode node in list)
                    if (node.Key == key)
                        return node;
                throw new ArgumentException("No node has the key '" + key + "'.");
            }
        }

        public UltraTreeNode Add(string key, string text) { return Add(new UltraTreeNode(key, text)); }

        public UltraTreeNode Add(UltraTreeNode node)
        {
            Insert(list.Count, node);
            return node;
        }

        public void Insert(int index, UltraTreeNode node)
        {
            if (node.ParentCollection != null)
                node.ParentCollection.Remove(node);
            node.ParentCollection = this;
            list.Insert(index, node);
            UltraTree shownIn = Tree;
            if (shownIn != null)
                shownIn.OnNodeAdded(node);
        }

        public void Remove(UltraTreeNode node)
        {
            if (!list.Remove(node))
                return;
            UltraTree shownIn = Tree;
            if (shownIn != null)
                shownIn.OnNodeRemoved(node);
            node.ParentCollection = null;
        }

        public void Clear()
        {
            for (int i = list.Count - 1; i >= 0; i--)
                Remove(list[i]);
        }

        public bool Contains(UltraTreeNode node) { return list.Contains(node); }

        public bool Contains(string key) { return Exists(key); }

        public bool Exists(string key)
        {
            foreach (UltraTreeNode node in list)
                if (node.Key == key)
                    return true;
            return false;
        }

        public IEnumerator<UltraTreeNode> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }

        internal void OnVisibleChanged(UltraTreeNode node)
        {
            UltraTree shownIn = Tree;
            if (shownIn == null)
                return;
            if (node.Visible)
                shownIn.OnNodeAdded(node);
            else
                shownIn.OnNodeRemoved(node);
        }

        /// <summary>The number of shown nodes before the given one: its index among the TreeView's nodes.</summary>
        internal int ViewIndexOf(UltraTreeNode node)
        {
            int n = 0;
            foreach (UltraTreeNode other in list)
            {
                if (other == node)
                    break;
                if (other.View != null)
                    n++;
            }
            return n;
        }
    }
}
