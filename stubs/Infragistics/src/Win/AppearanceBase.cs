// Stand-in for the Infragistics control library, built on WinForms: the colours, font, image and alignment that a control or element is drawn with.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// Holds the values an appearance sets and raises Changed from most setters, so that
    /// KeepApplied can push them onto a WinForms control at once and again after each change;
    /// ApplyContentTo sets the image and the text and image alignment on labels and buttons. Unlike
    /// Infragistics, which draws with all of these values, the stub hands a control only its back
    /// colour, fore colour, font, cursor and background image.
    /// </summary>
    public abstract class AppearanceBase
    {
        private Color backColor = Color.Empty, backColor2 = Color.Empty, backColorDisabled = Color.Empty;
        private Color foreColor = Color.Empty, foreColorDisabled = Color.Empty;
        private Color borderColor = Color.Empty, borderColor2 = Color.Empty, borderColor3DBase = Color.Empty;
        private GradientStyle backGradientStyle;
        private object image;
        private Image imageBackground;
        private HAlign textHAlign, imageHAlign;
        private VAlign textVAlign, imageVAlign;
        private Cursor cursor;
        private readonly FontData fontData = new FontData();

        protected AppearanceBase()
        {
            fontData.Changed += delegate { OnChanged(); };
        }

        /// <summary>Raised when a value changes, so that the controls using this appearance redraw.</summary>
        internal event EventHandler Changed;

        public string Key { get; set; }

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }

        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }

        public Color BackColorDisabled { get { return backColorDisabled; } set { backColorDisabled = value; OnChanged(); } }

        /// <summary>
        /// This alpha, like the hatch, border alpha, alpha level, background style and trimming
        /// values, is only stored: it raises no Changed and reaches no control in this stub, unlike
        /// Infragistics, which draws with it.
        /// </summary>
        public Alpha BackColorAlpha { get; set; }

        public GradientStyle BackGradientStyle { get { return backGradientStyle; } set { backGradientStyle = value; OnChanged(); } }

        public BackHatchStyle BackHatchStyle { get; set; }

        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }

        public Color ForeColorDisabled { get { return foreColorDisabled; } set { foreColorDisabled = value; OnChanged(); } }

        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }

        public Color BorderColor2 { get { return borderColor2; } set { borderColor2 = value; OnChanged(); } }

        public Color BorderColor3DBase { get { return borderColor3DBase; } set { borderColor3DBase = value; OnChanged(); } }

        public Alpha BorderAlpha { get; set; }

        public Alpha ThemedElementAlpha { get; set; }

        public short AlphaLevel { get; set; }

        public FontData FontData { get { return fontData; } }

        /// <summary>An Image, or the index or key of an image in the owner's image list.</summary>
        public object Image { get { return image; } set { image = value; OnChanged(); } }

        public HAlign ImageHAlign { get { return imageHAlign; } set { imageHAlign = value; OnChanged(); } }

        public VAlign ImageVAlign { get { return imageVAlign; } set { imageVAlign = value; OnChanged(); } }

        public Image ImageBackground { get { return imageBackground; } set { imageBackground = value; OnChanged(); } }

        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }

        public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; OnChanged(); } }

        public VAlign TextVAlign { get { return textVAlign; } set { textVAlign = value; OnChanged(); } }

        public string TextHAlignAsString { get { return TextHAlign.ToString(); } set { TextHAlign = Parse(value, HAlign.Default); } }

        public string TextVAlignAsString { get { return TextVAlign.ToString(); } set { TextVAlign = Parse(value, VAlign.Default); } }

        public TextTrimming TextTrimming { get; set; }

        public Cursor Cursor { get { return cursor; } set { cursor = value; OnChanged(); } }

        public void ResetForeColor() { ForeColor = Color.Empty; }

        public void ResetAlphaLevel() { AlphaLevel = 0; }

        /// <summary>The image this appearance names, looked up in the given list where it is an index or a key.</summary>
        internal Image GetImage(ImageList images) { return ImageOf(image, images); }

        /// <summary>The image itself, or the one it names in the list by index or key; null when there is none.</summary>
        internal static Image ImageOf(object image, ImageList images)
        {
            if (image is Image)
                return (Image)image;
            if (images == null)
                return null;
            if (image is int && (int)image >= 0 && (int)image < images.Images.Count)
                return images.Images[(int)image];
            if (image is string && images.Images.ContainsKey((string)image))
                return images.Images[(string)image];
            return null;
        }

        /// <summary>The alignment of text and image in WinForms terms.</summary>
        internal static ContentAlignment ToContentAlignment(HAlign h, VAlign v, ContentAlignment fallback)
        {
            if (h == HAlign.Default && v == VAlign.Default)
                return fallback;
            int col = h == HAlign.Center ? 1 : h == HAlign.Right ? 2 : h == HAlign.Left ? 0 : ColumnOf(fallback);
            int row = v == VAlign.Middle ? 1 : v == VAlign.Bottom ? 2 : v == VAlign.Top ? 0 : RowOf(fallback);
            return (ContentAlignment)(1 << (row * 4 + col));
        }

        /// <summary>Gives the control the appearance, if any, now and again whenever it changes.</summary>
        internal static void KeepApplied(AppearanceBase appearance, Control control)
        {
            if (appearance == null)
                return;
            appearance.Changed += delegate { appearance.ApplyTo(control); };
            appearance.ApplyTo(control);
        }

        /// <summary>Gives the control the colours, font, cursor and alignment that are set here.</summary>
        internal void ApplyTo(Control control)
        {
            if (control == null)
                return;
            if (!backColor.IsEmpty)
            {
                // A WinForms control that does not support transparent backs throws
                // ArgumentException for a colour whose alpha is below 255; the stub then sets the
                // same colour at full alpha, so a translucent back colour shows opaque instead of
                // blended.
                try { control.BackColor = backColor; }
                catch (ArgumentException) { control.BackColor = Color.FromArgb(255, backColor); }
            }
            if (!foreColor.IsEmpty)
                control.ForeColor = foreColor;
            if (fontData.IsSet)
                control.Font = fontData.ToFont(control.Parent != null ? control.Parent.Font : control.Font);
            if (cursor != null)
                control.Cursor = cursor;
            if (imageBackground != null)
                control.BackgroundImage = imageBackground;
        }

        /// <summary>Gives a label or button the image and the text and image alignment that are set here.</summary>
        internal void ApplyContentTo(Control control, ImageList images, Size imageSize, ContentAlignment defaultTextAlign)
        {
            Image picture = GetImage(images);
            if (picture != null && !imageSize.IsEmpty && picture.Size != imageSize)
                picture = new Bitmap(picture, imageSize);
            ContentAlignment textAlign = ToContentAlignment(textHAlign, textVAlign, defaultTextAlign);
            ContentAlignment imageAlign = ToContentAlignment(imageHAlign, imageVAlign, ContentAlignment.MiddleLeft);
            Label label = control as Label;
            if (label != null)
            {
                if (picture != null) label.Image = picture;
                label.TextAlign = textAlign;
                label.ImageAlign = imageAlign;
            }
            ButtonBase button = control as ButtonBase;
            if (button != null)
            {
                if (picture != null) button.Image = picture;
                button.TextAlign = textAlign;
                button.ImageAlign = imageAlign;
            }
        }

        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        private static int ColumnOf(ContentAlignment a) { int bit = BitOf(a); return bit % 4; }

        private static int RowOf(ContentAlignment a) { int bit = BitOf(a); return bit / 4; }

        private static int BitOf(ContentAlignment a)
        {
            int n = 0;
            for (int v = (int)a; v > 1; v >>= 1) n++;
            return n;
        }

        private static T Parse<T>(string value, T fallback) where T : struct
        {
            T result;
            return Enum.TryParse(value, true, out result) ? result : fallback;
        }
    }
}
