// Stand-in for the Infragistics control library, built on WinForms: a picture box on the WinForms PictureBox.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraPictureBox : PictureBox, ISupportInitialize
    {
        private Appearance appearance;
        private UIElementBorderStyle borderStyle;
        private ScaleImage scaleImage;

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

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public Color BorderShadowColor { get; set; }

        /// <summary>The image as the designer code hands it over (an object read from resources).</summary>
        public new object Image
        {
            get { return base.Image; }
            set { base.Image = value as System.Drawing.Image; }
        }

        /// <summary>Always scales the image to fit; otherwise only an image larger than the box is scaled.</summary>
        public ScaleImage ScaleImage
        {
            get { return scaleImage; }
            set
            {
                scaleImage = value;
                SizeMode = value == ScaleImage.Never ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Zoom;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
