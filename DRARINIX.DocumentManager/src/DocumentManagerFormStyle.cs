using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinTabbedMdi;

namespace DRARINIX.DocumentManager
{
    partial class DocumentManagerForm : Form
    {
        // Colors, ribbon, top theme
        private void SetGreenTheme()
        {
            // Style Manager
            string styleFile = System.Windows.Forms.Application.StartupPath + "\\DRARINIXStyleSet.isl";
            // The style library is looked up only in the application's startup folder; when the
            // file is missing, the load is skipped with no error, and the explicit appearances
            // below still apply.
            if (System.IO.File.Exists(styleFile))
            {
                StyleManager.Load(styleFile);
            }

            // Ribbon Theme
            Infragistics.Win.Office2010ColorTable.ColorScheme =
                Infragistics.Win.Office2010ColorScheme.Black;
            // This indexes toolbar tools by key, so it needs the toolbars manager to already hold
            // tools with those exact keys.
            SetAppSpecificImagesForInfrastructureTools();

            // top bar
            Color barColor = Color.FromArgb(65, 75, 85);
            Color ribbonTabColor = Color.White;
            Color ribbonTextColor = Color.Black;
            Color ribbonTabSelected = Color.White;
            // This light colour is used only for the active document tab in the tabbed MDI area.
            Color documentTabSelected = Color.FromArgb(253, 236, 171);

            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            appearance6.FontData.SizeInPoints = 11F;
            appearance6.BackColor = barColor;
            appearance6.BackColor2 = barColor;
            appearance6.ForeColor = Color.White;
            this.m_toolbarsManager.Ribbon.CaptionAreaAppearance = appearance6;

            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            appearance7.ForeColor = ribbonTextColor;
            // Tool text is black because it sits on the white background of the selected ribbon
            // tab.
            this.m_toolbarsManager.Ribbon.GroupSettings.ToolAppearance = appearance7;

            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            appearance8.BackColor = ribbonTabSelected;
            this.m_toolbarsManager.Ribbon.TabSettings.SelectedTabItemAppearance = appearance8;

            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            appearance9.ForeColor = Color.White;
            // Unselected tab headers draw on the dark tab area and so need white text.
            this.m_toolbarsManager.Ribbon.TabSettings.Appearance = appearance9;

            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            appearance11.ForeColor = Color.Black;
            // The selected tab switches to black text because its background is white (see
            // appearance8).
            this.m_toolbarsManager.Ribbon.TabSettings.SelectedAppearance = appearance11;

            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            appearance12.BackColor = barColor;
            appearance12.BackColor2 = barColor;
            appearance12.ForeColor = Color.White;
            this.m_toolbarsManager.Ribbon.TabAreaAppearance = appearance12;

            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            // Ribbon groups are kept from collapsing, so their tools stay visible when the window
            // narrows.
            this.m_toolbarsManager.Ribbon.GroupSettings.CanCollapse = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = barColor;
            appearance13.BackColor2 = barColor;
            appearance13.ForeColor = Color.White;
            this.m_toolbarsManager.Ribbon.GroupSettings.CaptionAppearance = appearance13;

            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            appearance14.BackColor = ribbonTabColor;
            appearance14.BackColor2 = Color.White;
            appearance14.ForeColor = Color.Black;
            ultraTabbedMdiManager1.Appearance = appearance14;
            // Both back colours here are white, so the vertical gradient draws as a flat white
            // fill.
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWindows;
            ultraTabbedMdiManager1.TabGroupSettings.TabAreaAppearance = appearance14;
            ultraTabbedMdiManager1.TabSettings.ActiveTabAppearance.BackColor = documentTabSelected; // top document tab active window
            // Setting BackColor and BackColor2 to the same value keeps the active tab a solid
            // colour with no gradient.
            ultraTabbedMdiManager1.TabSettings.ActiveTabAppearance.BackColor2 = documentTabSelected; // top document tab active window

            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            appearance16.FontData.BoldAsString = "True";
            appearance16.FontData.Name = "Segoe UI";
            // A hovered document tab is drawn in bold Segoe UI.
            ultraTabbedMdiManager1.TabSettings.HotTrackTabAppearance = appearance16;
        }

        /// <summary>
        /// Links tool keys to embedded resource images. Most tools get only a small image; Start
        /// Page gets only a large one, and Other Tools gets both sizes.
        /// </summary>
        private void SetAppSpecificImagesForInfrastructureTools()
        {
            m_toolbarsManager.Tools["Option"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Settings;
            m_toolbarsManager.Tools["Close"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Close;
            m_toolbarsManager.Tools["New Horizontal Tab Group"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.TileHorizontal;
            m_toolbarsManager.Tools["New Vertical Tab Group"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.TileVertical;
            m_toolbarsManager.Tools["Move to Previous Tab Group"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.PreviousTabGroup;
            m_toolbarsManager.Tools["Move to Next Tab Group"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.NextTabGroup;
            m_toolbarsManager.Tools["Start Page"].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.StartPage;
            m_toolbarsManager.Tools["Switch Windows"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.SwitchWindow;
            m_toolbarsManager.Tools["Other Tools"].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.MoreTools;
            m_toolbarsManager.Tools["Other Tools"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.MoreTools_16;

        }
        /// <summary>
        /// Builds a grey, dimmed copy of an image at the same size and leaves the original
        /// unchanged; the caller owns the returned bitmap. Each output colour channel becomes 0.15R
        /// + 0.59G + 0.05B, and alpha is kept. For example, white (255,255,255) becomes about 201
        /// on every channel, a light grey, and pure red (255,0,0) becomes about 38.
        /// </summary>
        public Bitmap GetDisabledImage(System.Drawing.Image original)
        {
            Bitmap returnImage = new Bitmap(original.Width, original.Height);
            Graphics graphics = Graphics.FromImage(returnImage);

            // Rows are input channels and columns are output channels. The first three columns are
            // identical, so R, G and B come out equal, which gives grey. The weights sum to 0.79,
            // so every pixel also darkens.
            System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix(
                new float[][]
                   {
                      new float[] {0.15f, 0.15f, 0.15f, 0, 0}, // r
                      new float[] {0.59f, 0.59f, 0.59f, 0, 0}, // g
                      new float[] {0.05f, 0.05f, 0.05f, 0, 0}, // b
                      new float[] {0,     0,     0,     1, 0}, // a
                      new float[] {0,     0,     0,     0, 1}
                   });
            System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
            attributes.SetColorMatrix(matrix);
            var rectangle = new System.Drawing.Rectangle(0, 0, original.Width, original.Height);

            // The whole source is drawn pixel for pixel through the colour matrix onto the new
            // bitmap. The Graphics object is disposed afterwards so the bitmap can be returned for
            // use.
            graphics.DrawImage(original, rectangle, 0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
            graphics.Dispose();

            return returnImage;

        }

        private void HowDoIComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Tab key is marked as handled in this handler; every other key is left to
            // default processing.
            if (e.KeyCode == Keys.Tab)
                e.Handled = true;
        }
    }
}
