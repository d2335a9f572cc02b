// Modified original source code to reduce count of unnecessary redraws

using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace DRARINIX.LorlaLio
{
	/// <summary>
	/// Overrides the Winforms trackbar to get a little screen real estate and a double-buffered paint
	/// style to prevent flicker.  If enabled (shown), the override also draws the current track bar
	/// value next to the current thumb position while the user is operating the control.
	/// </summary>
	public class DRARINIXTrackBar : TrackBar
	{
		/// <summary>
		/// Winforms label control used to show the track bar's current value when enabled.
		/// </summary>
		private Label mCurLabel;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The value label appears during a drag only while this is true.
        /// </summary>
        private bool mbShowCurLabel = true;

        /// <summary>
		/// Creates a DRARINIXTrackBar with all of the parent class's settings - this is only a styling override.
		/// </summary>
		public DRARINIXTrackBar()
			: base()
		{
			mCurLabel = new Label();
			mCurLabel.AutoSize = true;
			// Starting placement only. DrawLabel moves the label once a drag begins.
			mCurLabel.Location = new Point(0, (this.Height - 15));
			mCurLabel.Name = "mCurLabel";
			mCurLabel.TextAlign = ContentAlignment.MiddleCenter;
			mCurLabel.Size = new Size(0, 10);
			mCurLabel.BackColor = Color.LightYellow;
			mCurLabel.BorderStyle = BorderStyle.FixedSingle;
			mCurLabel.Visible = false;
			this.Controls.Add(mCurLabel);

			InitializeComponent();

			// These two lines allow flicker free repainting.
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
			Cursor = Cursors.Arrow;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
            // base.OnPaint is not called. Switching UserPaint off around Refresh lets the native
            // track bar draw itself, and then the style is restored. Mono's track bar has drawn
            // itself before OnPaint and paints through OnPaint whatever the style, so there the
            // Refresh would call OnPaint again without end.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return;
            SetStyle(ControlStyles.UserPaint, false);
            this.Refresh();
            SetStyle(ControlStyles.UserPaint, true);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			DrawLabel();
		}

		protected override void OnScroll(EventArgs e)
		{
			DrawLabel();
			// A scroll by keyboard or wheel hides the label; during a drag DrawLabel keeps it shown.
			if (!mouseDown)
				mCurLabel.Visible = false;
			base.OnScroll(e);
		}

		protected override void OnValueChanged(EventArgs e)
		{
			DrawLabel();
			base.OnValueChanged(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Must be set before DrawLabel, which does nothing unless the mouse is down.
			mouseDown = true;
			mCurLabel.Visible = true;
			DrawLabel();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			mouseDown = false;
			mCurLabel.Visible = false;
			base.OnMouseUp(e);
		}

		/// <summary>
		/// True from mouse down to mouse up.
		/// </summary>
		private bool mouseDown = false;
		private void DrawLabel()
		{
			if (mouseDown)
			{
				mCurLabel.Visible = mbShowCurLabel;
				mCurLabel.Text = Value.ToString();
                if (mbShowCurLabel)
                {
                    // Doubles avoid integer division. With Value 50, Maximum 100, Width 200 and a
                    // label 30 wide, newpos is 200 * 0.5 - 15 = 85.
                    double diff = (double)(Value) / (double)(Maximum);
                    double newpos = ((double)(Width) * diff) - (mCurLabel.Width / 2);
                    // Clamps the label so it stays within 0 to Width minus the label's width.
                    if (newpos < 0)
                        newpos = 0;
                    if ((newpos + mCurLabel.Width) > Width)
                        newpos = Width - mCurLabel.Width;

                    // Places the label's bottom edge one pixel above the control's bottom.
                    mCurLabel.Location = new Point((int)newpos, (int)(Height - mCurLabel.Height - 1));
                }
				
			}
		}
        #region Misc Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Misc Methods

        #region Windows.Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
