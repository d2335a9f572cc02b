// Stand-in for the Infragistics control library, built on WinForms: the look and behaviour settings of a grid layout or band; kept for the code that reads them.
namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Every setting here is only stored and changes nothing on screen, whereas Infragistics draws
    /// the grid and runs it by its overrides.
    /// </summary>
    public class UltraGridOverride
    {
        public Appearance HeaderAppearance { get; set; }

        public Appearance RowAppearance { get; set; }

        public Appearance CellAppearance { get; set; }

        public Appearance ActiveRowAppearance { get; set; }

        public Appearance ActiveCellAppearance { get; set; }

        public Appearance RowSelectorAppearance { get; set; }

        private Appearance cellButtonAppearance;

        public Appearance CellButtonAppearance
        {
            get { return cellButtonAppearance ?? (cellButtonAppearance = new Appearance()); }
            set { cellButtonAppearance = value; }
        }

        public UIElementButtonStyle ButtonStyle { get; set; }

        public int CellPadding { get; set; }

        public int CellSpacing { get; set; }

        public DefaultableBoolean RowSelectors { get; set; }

        public DefaultableBoolean AllowDelete { get; set; }

        public DefaultableBoolean CellMultiLine { get; set; }

        public HeaderClickAction HeaderClickAction { get; set; }

        public UIElementBorderStyle BorderStyleRow { get; set; }

        public UIElementBorderStyle BorderStyleCell { get; set; }

        public UIElementBorderStyle BorderStyleRowSelector { get; set; }

        public AllowColMoving AllowColMoving { get; set; }

        public AllowColSwapping AllowColSwapping { get; set; }

        public AllowGroupMoving AllowGroupMoving { get; set; }

        public AllowGroupSwapping AllowGroupSwapping { get; set; }

        public SelectType SelectTypeRow { get; set; }

        public CellClickAction CellClickAction { get; set; }

        public ColumnSizingArea ColumnSizingArea { get; set; }

        public int RowSpacingBefore { get; set; }

        public int RowSpacingAfter { get; set; }

        public int RowSelectorWidth { get; set; }
    }
}
