// Stand-in for the Infragistics control library, built on WinForms: the images of a node (Image objects, or indexes or keys in the tree's image list); a change redraws the node.
using System.Collections;

namespace Infragistics.Win.UltraWinTree
{
    public class NodeImagesCollection : ArrayList
    {
        private readonly UltraTreeNode node;

        internal NodeImagesCollection(UltraTreeNode node) { this.node = node; }

        public override object this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; node.RefreshView(); }
        }

        public override int Add(object value)
        {
            int index = base.Add(value);
            node.RefreshView();
            return index;
        }

        public override void Insert(int index, object value)
        {
            base.Insert(index, value);
            node.RefreshView();
        }

        public override void Remove(object obj)
        {
            base.Remove(obj);
            node.RefreshView();
        }

        public override void RemoveAt(int index)
        {
            base.RemoveAt(index);
            node.RefreshView();
        }

        public override void Clear()
        {
            base.Clear();
            node.RefreshView();
        }
    }
}
