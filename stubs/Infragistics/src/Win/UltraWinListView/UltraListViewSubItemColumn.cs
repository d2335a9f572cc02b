// Stand-in for the Infragistics control library, built on WinForms: a column of a list view that shows one sub-item of each item.
namespace Infragistics.Win.UltraWinListView
{
    public class UltraListViewSubItemColumn : UltraListViewColumnBase
    {
        public UltraListViewSubItemColumn() { }

        public UltraListViewSubItemColumn(string key) : base(key) { }

        public Appearance SubItemAppearance { get; set; }
    }
}
