// Stand-in for the Infragistics control library, built on WinForms: the element of a node's cell, handed to a creation filter; it stands for the cell and its column.
namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeNodeCellUIElement : UIElement
    {
        public UltraTreeNodeCellUIElement(UIElement parent, UltraTreeNodeCell cell) : base(parent) { Cell = cell; }

        public UltraTreeNodeCell Cell { get; }

        protected override object Context { get { return Cell; } }
    }
}
