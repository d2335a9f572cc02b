// Stand-in for the Infragistics control library, built on WinForms: a progress bar on the WinForms ProgressBar.
using System;
using System.ComponentModel;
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

        public void BeginInit() { }

        public void EndInit() { }
    }
}
