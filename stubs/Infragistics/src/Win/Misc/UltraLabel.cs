// Stand-in for the Infragistics control library, built on WinForms: a label whose Appearance gives its colours, font, image and alignment.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraLabel : Label
    {
        private Appearance appearance, hotTrackAppearance;
        private UIElementBorderStyle borderStyleOuter, borderStyleInner;
        private Size imageSize;
        private bool hot;

        public UltraLabel() { }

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
                if (appearance != null)
                    appearance.Changed -= OnAppearanceChanged;
                appearance = value;
                if (appearance != null)
                    appearance.Changed += OnAppearanceChanged;
                ApplyAppearance();
            }
        }

        public Appearance HotTrackAppearance
        {
            get { return hotTrackAppearance ?? (hotTrackAppearance = new Appearance()); }
            set { hotTrackAppearance = value; }
        }

        public DefaultableBoolean UseHotTracking { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public DefaultableBoolean UseFlatMode { get; set; }

        public bool UseAppStyling { get; set; } = true;

        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        /// <summary>The space between the border and the text: width at each side, height at top and bottom.</summary>
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
        }

        public Size ImageSize { get { return imageSize; } set { imageSize = value; ApplyAppearance(); } }

        public ImageList ImageList { get; set; }

        public UIElementBorderStyle BorderStyleOuter { get { return borderStyleOuter; } set { borderStyleOuter = value; ApplyBorder(); } }

        public UIElementBorderStyle BorderStyleInner { get { return borderStyleInner; } set { borderStyleInner = value; ApplyBorder(); } }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (UseHotTracking == DefaultableBoolean.True && hotTrackAppearance != null)
            {
                hot = true;
                hotTrackAppearance.ApplyTo(this);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hot)
            {
                hot = false;
                ApplyAppearance();
            }
        }

        private void OnAppearanceChanged(object sender, EventArgs e) { ApplyAppearance(); }

        private void ApplyAppearance()
        {
            if (appearance == null)
                return;
            appearance.ApplyTo(this);
            appearance.ApplyContentTo(this, ImageList, imageSize, ContentAlignment.TopLeft);
        }

        /// <summary>
        /// This stub draws a single WinForms border: the inner style counts only when the outer one
        /// is Default, and rounded and dotted styles become a plain line, unlike Infragistics,
        /// which draws both borders in their own styles.
        /// </summary>
        private void ApplyBorder()
        {
            UIElementBorderStyle style = borderStyleOuter != UIElementBorderStyle.Default ? borderStyleOuter : borderStyleInner;
            switch (style)
            {
                case UIElementBorderStyle.Solid:
                case UIElementBorderStyle.Dotted:
                case UIElementBorderStyle.Rounded1:
                case UIElementBorderStyle.Rounded4:
                    BorderStyle = BorderStyle.FixedSingle;
                    break;
                case UIElementBorderStyle.Etched:
                case UIElementBorderStyle.InsetSoft:
                case UIElementBorderStyle.Raised:
                case UIElementBorderStyle.RaisedSoft:
                    BorderStyle = BorderStyle.Fixed3D;
                    break;
                default:
                    BorderStyle = BorderStyle.None;
                    break;
            }
        }
    }
}
