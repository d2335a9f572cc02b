// Stand-in for the Infragistics control library, built on WinForms: a check box editor on the WinForms CheckBox; the button style shows it as a toggle button.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        private Appearance appearance;
        private EditCheckStyle style;

        public new Appearance Appearance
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
                if (value != null)
                {
                    value.Changed += delegate { ApplyAppearance(); };
                    ApplyAppearance();
                }
            }
        }

        public EditCheckStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                base.Appearance = value == EditCheckStyle.Button ? System.Windows.Forms.Appearance.Button : System.Windows.Forms.Appearance.Normal;
            }
        }

        public Color BackColorInternal
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>
        /// These six settings are only stored in this stub and change nothing. In Infragistics they
        /// govern hot tracking, flat and themed drawing, the check glyph and application styling.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }

        public Appearance HotTrackingAppearance { get; set; }

        public DefaultableBoolean UseFlatMode { get; set; }

        public GlyphStyle GlyphStyle { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public bool UseAppStyling { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        private void ApplyAppearance()
        {
            appearance.ApplyTo(this);
            Image image = appearance.Image as Image;
            if (image != null)
                Image = image;
            TextAlign = AppearanceBase.ToContentAlignment(appearance.TextHAlign, appearance.TextVAlign, TextAlign);
        }
    }
}
