// Stand-in for the Infragistics control library, built on WinForms: the element of a grid cell, handed to the grid's element events.
namespace Infragistics.Win.UltraWinGrid
{
    public class CellUIElement : UIElement
    {
        public CellUIElement(UIElement parent, UltraGridCell cell) : base(parent) { Cell = cell; }

        public UltraGridCell Cell { get; }

        protected override object Context { get { return Cell; } }
    }
}
