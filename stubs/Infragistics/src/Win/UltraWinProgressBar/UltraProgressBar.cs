// Stand-in for the Infragistics control library, built on WinForms: a progress bar on the WinForms ProgressBar, drawn
// over Mono's bar as the real control draws it: the filled part in the fill appearance's colour, and its Text ("[Formatted]"
// is the percentage) in the middle, in the fill appearance's text colour over the filled part and the appearance's over the rest.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : System.Windows.Forms.ProgressBar, ISupportInitialize
    {
        private Appearance appearance, fillAppearance;
        private ProgressBarStyle style;

        public event EventHandler ValueChanged;

        public new int Value
        {
            get { return base.Value; }
            set
            {
                int clamped = Math.Max(Minimum, Math.Min(Maximum, value));
                if (clamped == base.Value)
                    return;
                base.Value = clamped;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public new ProgressBarStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                base.Style = value == ProgressBarStyle.Continuous ? System.Windows.Forms.ProgressBarStyle.Continuous : System.Windows.Forms.ProgressBarStyle.Blocks;
            }
        }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                    Appearance = new Appearance();
                return appearance;
            }
            set
            {
                appearance = value;
                AppearanceBase.KeepApplied(value, this);
            }
        }

        /// <summary>The look of the filled part: its colour becomes the bar colour.</summary>
        public Appearance FillAppearance
        {
            get { return fillAppearance ?? (fillAppearance = new Appearance()); }
            set
            {
                fillAppearance = value;
                if (value != null && !value.BackColor.IsEmpty)
                    ForeColor = value.BackColor;
            }
        }

        public UIElementBorderStyle BorderStyle { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int range = Maximum - Minimum, done = range > 0 ? (Value - Minimum) * 100 / range : 0;
            Rectangle filled = new Rectangle(0, 0, Width * done / 100, Height);
            string text = (Text ?? "").Replace("[Formatted]", done + "%");
            StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            e.Graphics.Clear(BackColor);
            using (Brush fill = new SolidBrush(fillAppearance == null || fillAppearance.BackColor.IsEmpty ? ForeColor : fillAppearance.BackColor))
                e.Graphics.FillRectangle(fill, filled);
            using (Brush rest = new SolidBrush(appearance == null || appearance.ForeColor.IsEmpty ? SystemColors.ControlText : appearance.ForeColor))
                e.Graphics.DrawString(text, Font, rest, ClientRectangle, centred);
            e.Graphics.SetClip(filled);
            using (Brush over = new SolidBrush(fillAppearance == null || fillAppearance.ForeColor.IsEmpty ? SystemColors.HighlightText : fillAppearance.ForeColor))
                e.Graphics.DrawString(text, Font, over, ClientRectangle, centred);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
