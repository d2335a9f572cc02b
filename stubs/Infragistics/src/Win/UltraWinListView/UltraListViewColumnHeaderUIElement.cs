// Stand-in for the Infragistics control library, built on WinForms: the element of a column header of a list view.
namespace Infragistics.Win.UltraWinListView
{
    public class UltraListViewColumnHeaderUIElement : UIElement
    {
        public UltraListViewColumnHeaderUIElement(UIElement parent, UltraListViewColumnBase column) : base(parent) { Column = column; }

        public UltraListViewColumnBase Column { get; }

        protected override object Context { get { return Column; } }
    }
}
