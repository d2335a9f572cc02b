// Stand-in for the Infragistics control library, built on WinForms: a button whose Appearance gives its colours, font, image and alignment, with hot-track and pressed looks.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
        private Appearance appearance, hotTrackAppearance, pressedAppearance;
        private UIElementButtonStyle buttonStyle;
        private Size imageSize;
        private bool showOutline = true, showFocusRect = true;

        public UltraButton() { }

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

        public Appearance PressedAppearance
        {
            get { return pressedAppearance ?? (pressedAppearance = new Appearance()); }
            set { pressedAppearance = value; }
        }

        public UIElementButtonStyle ButtonStyle { get { return buttonStyle; } set { buttonStyle = value; ApplyStyle(); } }

        public bool ShowOutline { get { return showOutline; } set { showOutline = value; } }

        public bool ShowFocusRect { get { return showFocusRect; } set { showFocusRect = value; } }

        /// <summary>
        /// Only stored here, so the button still takes focus when this is false, unlike
        /// Infragistics, where false keeps focus off it.
        /// </summary>
        public bool AcceptsFocus { get; set; } = true;

        public DefaultableBoolean UseHotTracking { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public DefaultableBoolean UseFlatMode { get; set; }

        public bool UseAppStyling { get; set; } = true;

        public AlphaBlendMode AlphaBlendMode { get; set; }

        public Size ImageSize { get { return imageSize; } set { imageSize = value; ApplyAppearance(); } }

        public ImageList ImageList { get; set; }

        protected override bool ShowFocusCues { get { return showFocusRect && base.ShowFocusCues; } }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (UseHotTracking != DefaultableBoolean.False && hotTrackAppearance != null)
                hotTrackAppearance.ApplyTo(this);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hotTrackAppearance != null)
                ApplyAppearance();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (pressedAppearance != null)
                pressedAppearance.ApplyTo(this);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (pressedAppearance != null)
                ApplyAppearance();
        }

        private void OnAppearanceChanged(object sender, EventArgs e) { ApplyAppearance(); }

        private void ApplyAppearance()
        {
            if (appearance == null)
                return;
            appearance.ApplyTo(this);
            appearance.ApplyContentTo(this, ImageList, imageSize, ContentAlignment.MiddleCenter);
        }

        /// <summary>
        /// Only the flat styles change the look in this stub (Flat with a one-pixel border, the
        /// borderless ones with none), and every other style gives a standard WinForms button,
        /// unlike Infragistics, which draws each button style its own way.
        /// </summary>
        private void ApplyStyle()
        {
            bool flat = buttonStyle == UIElementButtonStyle.Flat || buttonStyle == UIElementButtonStyle.FlatBorderless
                || buttonStyle == UIElementButtonStyle.PopupSoftBorderless;
            FlatStyle = flat ? FlatStyle.Flat : FlatStyle.Standard;
            if (flat)
                FlatAppearance.BorderSize = buttonStyle == UIElementButtonStyle.Flat ? 1 : 0;
        }
    }
}
