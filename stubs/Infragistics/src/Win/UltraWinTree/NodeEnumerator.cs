// Stand-in for the Infragistics control library, built on WinForms: walks the nodes of a selection.
using System.Collections;

namespace Infragistics.Win.UltraWinTree
{
    public class NodeEnumerator : IEnumerator
    {
        private readonly UltraTreeNode[] nodes;
        private int index = -1;

        internal NodeEnumerator(UltraTreeNode[] nodes) { this.nodes = nodes; }

        public UltraTreeNode Current { get { return nodes[index]; } }

        object IEnumerator.Current { get { return Current; } }

        public bool MoveNext() { return ++index < nodes.Length; }

        public void Reset() { index = -1; }
    }
}
