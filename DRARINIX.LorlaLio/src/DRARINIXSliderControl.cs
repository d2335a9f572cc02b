/*
 * Implements a WinForms slider that stores its value as a double and shows it by the position of a
 * small PictureBox thumb. Orientation is worked out on each use from the control's shape, where
 * wider than tall means horizontal, and OnResize and OnPaint pin the cross-axis size to 25 pixels.
 * Value changes flow one way through the Value setter, which clamps the number and then calls
 * ShowThumbPos to place the thumb. Mouse drags go the other way: SetThumbLocation turns the cursor
 * into a value and feeds it back through that setter. The track, a line or a ruler, is drawn while
 * handling the background-erase message rather than in OnPaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// A SliderControl is a control that can display the progress of some operation in terms of
    /// 'current pos', 'max pos' and 'min pos' positions. Progress is indicated by the slider
    /// within the control. A SliderControl looks very much like a track bar but can also provide
    /// an 'indeterminate' operation indication (where the total amount of the operation is unknown).
    /// </summary>
    public class DRARINIXSliderControl : UserControl
    {
        /// <summary>
        /// These are the two results Orientation can return, with Horz being true, so callers
        /// compare against these names rather than a bare bool.
        /// </summary>
        private const Boolean Vert = false;
        private const Boolean Horz = true;

        // min (could be > max)
        private double minimum = 0;              

        // move the thumb?
        private bool ThumbMoving;                

        /// <summary>
        /// This event fires when the thumb button or the track his clicked.
        /// </summary>
        public event System.EventHandler Scroll;
        /// <summary>
        /// This Win32 message asks the window to erase its background, and its WParam carries the
        /// device context handle that WndProc draws on.
        /// </summary>
        public const int WM_ERASEBKGND = 0x0014;

        /// <summary>
        /// Current position, which the Value setter keeps between minimum and maximum;
        /// SetThumbLocation writes it directly and then passes it through that setter.
        /// </summary>
        private double value = 50;
        /// <summary>
        /// Upper end of the range; it may be below minimum, in which case the slider runs in
        /// reverse.
        /// </summary>
        private double maximum = 100;
        /// <summary>
        /// Image supplied by the caller; null means the first arrowList image is shown instead.
        /// </summary>
        private System.Drawing.Image sliderImage;
        /// <summary>
        /// WndProc reads this style during background erase.
        /// </summary>
        private TRACKSTYLE trackStyle = TRACKSTYLE.Ruler;

        /// <summary>
        /// This container owns arrowList, so arrowList is disposed along with it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The draggable thumb, whose Left (horizontal) or Top (vertical) pixel offset is the value
        /// mapped onto the track.
        /// </summary>
        private System.Windows.Forms.PictureBox thumbButton;
        private System.Windows.Forms.ImageList arrowList;

        /// <summary>
        /// Constructor of the DRARINIXSliderControl.
        /// </summary>
        public DRARINIXSliderControl()
        {
            InitializeComponent();
        }
        
        protected override void WndProc(ref Message m)
        {
            // Custom-draw the background and border for this control - avoids flicker which
            // is caused if you draw the background as part of OnPaint.
            if(m.Msg == WM_ERASEBKGND)
            {
                // Default processing of this message first.
                base.WndProc(ref m);
                // Base handling erases the background first, and then the track is painted over it
                // on the same device context.
                Graphics g = Graphics.FromHdc((IntPtr)m.WParam);
                Pen penDark    = new Pen(Color.FromArgb(82, 82, 82));
                Pen penLight = new Pen(Color.FromArgb(157, 157, 157));

                int pos;
                if (Orientation() == Horz)
                {
                    // The track runs through the thumb's vertical centre, so it follows wherever
                    // the thumb was last placed.
                    pos = thumbButton.Top + (thumbButton.Height / 2);

                    switch (TrackStyle)
                    {
                        case TRACKSTYLE.Line:
                            // Two one-pixel lines, dark above light, give a grooved look.
                            g.DrawLine(penDark, new Point(0, pos - 1), new Point(this.ClientRectangle.Width - 1, pos - 1));
                            g.DrawLine(penLight, new Point(1 , pos), new Point(this.ClientRectangle.Width - 1 , pos));
                            break;

                        case TRACKSTYLE.Ruler:
                            // Ruler ticks start 8 px below the thumb centre so that they hang
                            // below the thumb.
                            DrawRuler(g, pos + 8);
                            break;
                    }
                }
                else
                {
                    pos = thumbButton.Left + (thumbButton.Width / 2);

                    switch (TrackStyle)
                    {
                        case TRACKSTYLE.Line:
                            g.DrawLine(penDark, new Point(pos - 1, 0), new Point(pos - 1, this.ClientRectangle.Height - 1));
                            g.DrawLine(penLight, new Point(pos, 1), new Point(pos, this.ClientRectangle.Height - 1));
                            break;

                        case TRACKSTYLE.Ruler:
                            // The matrix swaps x and y, so DrawRuler's run along the track becomes
                            // vertical and its y argument becomes an x offset from the thumb
                            // centre.
                            using (Matrix swap = new Matrix(0, 1, 1, 0, 0, 0))
                                g.Transform = swap;
                            DrawRuler(g, pos);
                            g.ResetTransform();
                            break;
                    }
                }
                penLight.Dispose();
                penDark.Dispose();
                g.Dispose();

            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Ticks run from 8 to the track length - 8, one per 2 units of range. For example, Width 120 and
        /// range 100 give 104 / 50 = 2.08 px between ticks. When Minimum equals Maximum the step is
        /// not finite, so only the first tick is drawn.
        /// </summary>
        private void DrawRuler(Graphics g, int y)
        {
            // A long tick is drawn on every tenth step, and count starts at 9 so that the very
            // first step, at 8 px, is long.
            float ticks = 10;
            int skip = -1;
            double rangeInterval = Math.Abs(Maximum - Minimum);
            int length = (Orientation() == Horz) ? this.Width : this.Height;
            float interval = (float)((length - 16) / (rangeInterval / 2));

            Pen pen = new Pen(Color.Gray);
            int count = (int)(ticks - 1);
            float pos = 0;
            float height;
            // Between long ticks, skip alternates so that odd counts draw nothing and even counts
            // draw a 3-px tick; with 2 units per step, long ticks fall every 20 units and short
            // ones every 4.
            for (height = 8; height <= length - 8; height += interval)
            {
                count++;
                if (count == ticks)
                {
                    g.DrawLine(pen, height, (float)y, height, (float)(y + 6));
                    count = 0;
                    skip = -1;
                }
                else
                {
                    skip++;
                    if (skip != 0)
                    {
                        g.DrawLine(pen, height, (float)y, height, (float)(y + 3));
                        skip = -1;
                    }
                }

                // pos remembers the last step reached, for the closing tick.
                pos = height;
            }
            // When the loop does not end on a long tick, a closing long tick is drawn 1 px past
            // the last step; if the loop never ran, pos is 0 and count is 9, so that tick lands at
            // 1.
            if (count != 0)
            {
                g.DrawLine(pen, pos + 1, (float)y, pos + 1, (float)(y + 6));
            }
        }

        /// <summary>
        /// The thumb is centred on the cursor and clamped to lie fully inside its parent, and its
        /// offset times range-per-pixel plus minimum gives the value. For example, width 120, thumb
        /// 15, range 0 to 100 and Left 52 give 52 * 100 / 105 ≈ 49.5. When minimum is above maximum
        /// the ratio is negative, so the left or top end still maps to minimum.
        /// </summary>
        private void SetThumbLocation()
        {
            Point p = this.PointToClient(Control.MousePosition);

            if (Orientation() == Horz)
            {
                thumbButton.Left = Math.Min(Math.Max(p.X - thumbButton.Width / 2, 0), thumbButton.Parent.Width - thumbButton.Width);
                int width = this.ClientRectangle.Width - thumbButton.Width;
                double conversionRatio = (maximum - minimum) / width;
                value = (conversionRatio * thumbButton.Left) + minimum;
            }
            else
            {
                thumbButton.Top = Math.Min(Math.Max(p.Y - thumbButton.Height / 2, 0), thumbButton.Parent.Height - thumbButton.Height);
                int height = this.ClientRectangle.Height - thumbButton.Height;
                double conversionRatio = (maximum - minimum) / height;
                value = (conversionRatio * thumbButton.Top) + minimum;
            }
            // Reassigning through Value clamps the result and calls ShowThumbPos, which re-derives
            // the thumb position from the clamped value.
            Value = value;

        }

        /// <summary>
        /// Equal width and height count as vertical.
        /// </summary>
        private bool Orientation()
        {
            Boolean bReturnVal = Vert;

            if (this.Width > this.Height)
                bReturnVal = Horz;

            return (bReturnVal);
        }

        /// <summary>
        /// Works as the inverse of SetThumbLocation: offset = (value - minimum) / range-per-pixel,
        /// truncated to whole pixels. For example, width 120, thumb 15, range 0 to 100 and value 50
        /// give (int)(50 / (100 / 105)) = (int)52.5 = 52.
        /// </summary>
        private void ShowThumbPos()
        {
            if (Orientation() == Horz)
            {
                int barWidth = this.ClientRectangle.Width - thumbButton.Width;
                double conversionRatio = (maximum - minimum) / barWidth;
                thumbButton.Left = (int)((value - minimum) / conversionRatio);
            }
            else
            {
                int barHeight = this.ClientRectangle.Height - thumbButton.Height;
                double conversionRatio = (maximum - minimum) / barHeight;
                thumbButton.Top = (int)((value - minimum) / conversionRatio);
            }
        }

        /// <summary>
        /// Gets or sets the minimum to another value.
        /// </summary>
        [Category("Behavior")]
        [Description("The minimum value for the position of the slider on the SliderControl.")]
        [Browsable(true)]
        [DefaultValue(0)]
        public double Minimum
        {
            get { return minimum; }
            set
            {
                // Only the thumb is moved here; value keeps its number and is not clamped to the
                // new range.
                minimum = value;
                ShowThumbPos();
            }
        }

        /// <summary>
        /// Gets or sets the maximum to another value.
        /// </summary>
        [Category("Behavior")]
        [Description("The maximum value for the position of the slider on the SliderControl.")]
        [Browsable(true)]
        [DefaultValue(100)]
        public double Maximum
        {
            get { return maximum; }
            set
            {
                // As with Minimum, value is left unclamped and only the thumb moves.
                maximum = value;
                ShowThumbPos();
            }
        }

        /// <summary>
        /// Gets or sets the position of the slider to another value.
        /// </summary>
        [Category("Behavior")]
        [Description("The position of the slider.")]
        [Browsable(true)]
        [DefaultValue(50)]
        public double Value
        {
            // In the getter, value is the field; in the setter, the bare name is the incoming
            // argument and the field is this.value.
            get { return value; }
            set
            {
                // When the range is reversed the bounds swap: with minimum 100 and maximum 0, 150
                // becomes 100 and -5 becomes 0.
                if (minimum > maximum)
                {
                    this.value = Math.Max(Math.Min(value, minimum), maximum);
                }
                else
                {
                    this.value = Math.Max(Math.Min(value, maximum), minimum);
                }
                ShowThumbPos();
            }
        }

        /// <summary>
        /// Gets or sets the Image to be shown with the Slider Button.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or Sets the Image to the Slider Button.")]
        [Browsable(true)]
        [DefaultValue((String)null)]
        public Image SliderImage
        {
            get { return sliderImage; }
            set
            {
                // Assigning the image already held does nothing.
                if (sliderImage != value)
                {
                    if (value == null)
                    {
                        sliderImage = value;
                        // Null falls back to the first arrowList image, which is the default
                        // arrow.
                        thumbButton.BackgroundImage = arrowList.Images[0];
                    }
                    else
                        thumbButton.BackgroundImage = sliderImage = value;
                }
            }
        }

        /// <summary>
        ///  Defines ways of drawing the SliderControl track.
        /// </summary>
        /// <remarks>
        ///  LINE = track drawn as a line beneath the thumb 
        ///  RULER = track drawn like a ruler
        /// </remarks>
        [Category("Appearance")]
        [Description("Gets or Sets the style for the track.")]
        [Browsable(true)]
        [DefaultValue(TRACKSTYLE.Ruler)]
        public TRACKSTYLE TrackStyle
        {
            get
            {
                return trackStyle;
            }

            set
            {
                trackStyle = value;
                // The track is only drawn during background erase, so the control must be
                // invalidated to show the new style.
                this.Invalidate();
            }
        }

        public enum TRACKSTYLE
        {
            /// <summary>
            /// A two-tone line through the thumb centre.
            /// </summary>
            Line,
            /// <summary>
            /// Tick marks drawn by DrawRuler.
            /// </summary>
            Ruler
        }

        #region Event Handlers
        private void thumbButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Focus();
                // The drag lasts until thumbButton_MouseUp clears this flag on a left-button
                // release.
                ThumbMoving = true;
            }
        }

        /// <summary>
        /// This handler serves both the thumb's and the control's MouseMove, so moves over either
        /// one keep a drag going.
        /// </summary>
        private void thumbButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (ThumbMoving)
            {
                // Avoid flicker when redrawing.
                this.SetStyle(ControlStyles.UserPaint, false);
                base.Refresh();
                this.SetStyle(ControlStyles.UserPaint, true);

                // Scroll is raised after the value is updated, with the mouse arguments passed as
                // its EventArgs.
                SetThumbLocation();
                if (Scroll != null)
                    Scroll(this, e);
            }
        }

        /// <summary>
        /// A left click on the track jumps the thumb centre to the cursor, updates the value and
        /// starts a drag, all in one step.
        /// </summary>
        private void TrackBack_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ThumbMoving = true;

                // Avoid flicker when redrawing.
                this.SetStyle(ControlStyles.UserPaint, false);
                base.Refresh();
                this.SetStyle(ControlStyles.UserPaint, true);

                SetThumbLocation();
                if (Scroll != null)
                    Scroll(this, e);
            }
        }

        /// <summary>
        /// This handler is wired to both the thumb's and the control's MouseUp; releasing any other
        /// button leaves a drag running.
        /// </summary>
        private void thumbButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ThumbMoving = false;
            }
        }

        private void TrackBack_Load(object sender, System.EventArgs e)
        {
            // Defaults are applied only when both bounds are 0; the fields are written directly,
            // so the thumb is not repositioned here.
            if (minimum == 0 && maximum == 0)
            {
                value = 50;
                 // by default, horizontal is 0 to max, 
                // vertical 100 to minimum, i.e. increasing value lowers the pos
                if (Orientation() == Horz)
                {
                    minimum = 0;
                    maximum = 100;
                }
                else
                {
                    minimum = 100;
                    maximum = 0;
                }
            }
        }

        /// <summary>
        /// Pins the cross-axis size to 25 px on every paint, as OnResize does.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            
            if (Orientation() == Horz)
                this.Height = 25;
            else
                this.Width = 25;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Setting Height or Width here raises another resize, and orientation is rechecked on
            // each pass.
            if (Orientation() == Horz)
                this.Height = 25;
            else
                this.Width = 25;
        }
        #endregion

        /// <summary>
        /// components owns arrowList, while thumbButton is a child control and is disposed with the
        /// control's Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The thumb starts at 15 x 14 px at (52, -1) in a 120 x 25 control, which matches
        /// ShowThumbPos for value 50. The control's MouseMove and MouseUp reuse the thumb handlers,
        /// so a drag started on the track keeps following the cursor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXSliderControl));
            this.thumbButton = new System.Windows.Forms.PictureBox();
            this.arrowList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.thumbButton)).BeginInit();
            this.SuspendLayout();
            // 
            // thumbButton
            // 
            this.thumbButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.thumbButton.BackColor = System.Drawing.Color.Transparent;
            this.thumbButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("thumbButton.BackgroundImage")));
            this.thumbButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.thumbButton.Location = new System.Drawing.Point(52, -1);
            this.thumbButton.Margin = new System.Windows.Forms.Padding(0);
            this.thumbButton.Name = "thumbButton";
            this.thumbButton.Size = new System.Drawing.Size(15, 14);
            this.thumbButton.TabIndex = 0;
            this.thumbButton.TabStop = false;
            this.thumbButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.thumbButton_MouseDown);
            this.thumbButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.thumbButton_MouseMove);
            this.thumbButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.thumbButton_MouseUp);
            // 
            // arrowList
            // 
            this.arrowList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("arrowList.ImageStream")));
            this.arrowList.TransparentColor = System.Drawing.Color.Transparent;
            this.arrowList.Images.SetKeyName(0, "Arrow.png");
            // 
            // DRARINIXSliderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.thumbButton);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DRARINIXSliderControl";
            this.Size = new System.Drawing.Size(120, 25);
            this.Load += new System.EventHandler(this.TrackBack_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackBack_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.thumbButton_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.thumbButton_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.thumbButton)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
