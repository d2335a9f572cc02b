// Stand-in for the Infragistics control library, built on WinForms: the element of a grid row, handed to the grid's element events as the parent of a cell's element.
namespace Infragistics.Win.UltraWinGrid
{
    public class RowUIElement : UIElement
    {
        public RowUIElement(UIElement parent, UltraGridRow row) : base(parent) { Row = row; }

        public UltraGridRow Row { get; }

        protected override object Context { get { return Row; } }
    }
}
