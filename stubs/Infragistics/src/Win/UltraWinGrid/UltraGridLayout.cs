// Stand-in for the Infragistics control library, built on WinForms: the layout of a grid: its bands and the settings the bands share.
using System.Drawing;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridLayout
    {
        private readonly UltraGrid grid;
        private readonly BandsCollection bands;
        private readonly UltraGridOverride layoutOverride = new UltraGridOverride();
        private Appearance appearance;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            bands = new BandsCollection(this);
        }

        internal UltraGrid Grid { get { return grid; } }

        public BandsCollection Bands { get { return bands; } }

        /// <summary>The bands the designer gives, before the grid binds.</summary>
        public BandsCollection BandsSerializer { get { return bands; } }

        public UltraGridOverride Override { get { return layoutOverride; } }

        public RowsCollection Rows { get { return grid.Rows; } }

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set
            {
                appearance = value;
                if (value != null && !value.BackColor.IsEmpty)
                    grid.BackgroundColor = value.BackColor;
            }
        }

        public UIElementBorderStyle BorderStyle
        {
            get { return grid.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Solid; }
            // Every style but None becomes a single line here and reads back as Solid, whereas
            // Infragistics gives back the style that was set.
            set { grid.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public AutoFitStyle AutoFitStyle { get; set; }

        public ViewStyle ViewStyle { get; set; }

        public ScrollBounds ScrollBounds { get; set; }

        public ScrollStyle ScrollStyle { get; set; }

        public RowConnectorStyle RowConnectorStyle { get; set; }

        public Color RowConnectorColor { get; set; }

        public int InterBandSpacing { get; set; }

        public int MaxColScrollRegions { get; set; }

        public int MaxRowScrollRegions { get; set; }
    }
}
