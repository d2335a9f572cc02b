// Stand-in for the Infragistics control library, built on WinForms: the column settings of a tree that shows cells.
namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeColumnSettings
    {
        private readonly UltraTreeColumnSet rootColumnSet;

        internal UltraTreeColumnSettings(UltraTree tree) { rootColumnSet = new UltraTreeColumnSet(tree); }

        public UltraTreeColumnSet RootColumnSet { get { return rootColumnSet; } }

        public AutoFitColumns AutoFitColumns { get; set; }

        public HeaderStyle HeaderStyle { get; set; }

        public UIElementBorderStyle BorderStyleCell { get; set; }

        public TabNavigation TabNavigation { get; set; }

        public UIElementBorderStyle BorderStyleColumnHeader { get; set; }

        public Appearance CellAppearance { get; set; }

        public Appearance ColumnHeaderAppearance { get; set; }

        public DefaultableBoolean ShowSortIndicators { get; set; }
    }
}
