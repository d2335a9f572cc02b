/*
 * Paints the assigned image stretched over the whole control, or a focus-rectangle outline when
 * there is no image or no parent control. Setting a different image or resizing the control
 * repaints it at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.LorlaLio
{
    public class DRARINIXWizardPictureBox : Infragistics.Win.IGPanel
    {
        private Image welcomeImage;
        public DRARINIXWizardPictureBox()
        {
            // Together these flags make OnPaint do all the drawing into a buffer, which limits
            // flicker, and they repaint the whole control on every resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
        }
        [Category("Wizard")]
        [Description("Gets or Sets the Image to the WizardPictureBox")]
        [DefaultValue((string)null)]
        public Image WelcomeImage
        {
            get { return this.welcomeImage; }
            set 
            {
                // The comparison is by reference, so assigning the same image again skips the
                // repaint.
                if (this.welcomeImage != value)
                {
                    this.welcomeImage = value;
                    Invalidate();
                    Refresh();
                }
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rectangle = Rectangle.Empty;
            rectangle.Location = Point.Empty;
            rectangle.Size = new Size(base.Width, base.Height);
            Image image = null;
            // Without a parent the image is ignored and only the outline is drawn.
            if (base.Parent != null)
            {
                image = WelcomeImage;
            }
            if (image == null)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, rectangle);
            }
            else
            {
                // The image is scaled to the control's size, so its aspect ratio is not kept.
                e.Graphics.DrawImage(image, rectangle);
                Visible = true;
            }            
        }
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            this.Refresh();
            this.Invalidate();
        }

    }
}
