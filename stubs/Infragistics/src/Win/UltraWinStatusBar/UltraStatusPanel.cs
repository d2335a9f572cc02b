// Stand-in for the Infragistics control library, built on WinForms: a panel of a status bar: text, or a progress bar.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public class UltraStatusPanel
    {
        private string text = string.Empty;
        private bool visible = true;
        private int width = 100;
        private PanelStyle style;
        private PanelSizingMode sizingMode;

        public UltraStatusPanel()
        {
            ProgressBarInfo = new ProgressBarInfo(this);
        }

        internal ToolStripItem Item { get; set; }

        public string AccessibleName { get; set; }

        public string Text { get { return text; } set { text = value ?? string.Empty; Refresh(); } }

        public int Width { get { return width; } set { width = value; Refresh(); } }

        public bool Visible { get { return visible; } set { visible = value; Refresh(); } }

        /// <summary>
        /// Kept only, so label text never wraps here, unlike in Infragistics.
        /// </summary>
        public DefaultableBoolean WrapText { get; set; }

        public PanelSizingMode SizingMode { get { return sizingMode; } set { sizingMode = value; Refresh(); } }

        public PanelStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                // Dropping the item does not replace it on the status strip: the new kind shows
                // only after the bar re-adds its panels, whereas Infragistics redraws the panel in
                // its new style.
                Item = null;
            }
        }

        public ProgressBarInfo ProgressBarInfo { get; }

        /// <summary>The item that shows the panel on the status strip, made on first use.</summary>
        internal ToolStripItem GetItem()
        {
            if (Item == null)
            {
                Item = style == PanelStyle.ProgressBar ? (ToolStripItem)new ToolStripProgressBar() : new ToolStripStatusLabel();
                Refresh();
            }
            return Item;
        }

        internal void Refresh()
        {
            if (Item == null)
                return;
            Item.Visible = visible;
            Item.AccessibleName = AccessibleName;
            ToolStripStatusLabel label = Item as ToolStripStatusLabel;
            if (label != null)
            {
                label.Text = text;
                label.Spring = sizingMode == PanelSizingMode.Spring;
                label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                if (!label.Spring)
                {
                    label.AutoSize = false;
                    label.Width = width;
                }
            }
            ToolStripProgressBar bar = Item as ToolStripProgressBar;
            if (bar != null)
            {
                bar.Minimum = ProgressBarInfo.Minimum;
                bar.Maximum = ProgressBarInfo.Maximum;
                bar.Value = System.Math.Min(System.Math.Max(ProgressBarInfo.Value, bar.Minimum), bar.Maximum);
                bar.Width = width;
            }
        }
    }
}
