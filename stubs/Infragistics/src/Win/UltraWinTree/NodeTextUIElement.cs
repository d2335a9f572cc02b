// Stand-in for the Infragistics control library, built on WinForms: the element of a node's text, handed to the tree's element events.
namespace Infragistics.Win.UltraWinTree
{
    public class NodeTextUIElement : UIElement
    {
        private readonly UltraTreeNode node;

        public NodeTextUIElement(UIElement parent, UltraTreeNode node) : base(parent) { this.node = node; }

        protected override object Context { get { return node; } }
    }
}
