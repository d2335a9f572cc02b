/*
 * Draws an ellipse markup that the user sizes by dragging with the left button. A press sets both
 * stored corners to the converted mouse point, moves update the end corner and request a repaint,
 * and a release marks the markup valid only if the corners differ. Draw rebuilds the outline,
 * callout arrow and edit handles from the stored corners scaled to display coordinates, then
 * strokes the outline. The pen is wider when the markup is highlighted, and handles are added when
 * it is selected. Clone builds a new instance on the same ImageControl and copies this markup's
 * state across.
 */
using System;
using DRARINIX.EnSuiteUIUtility;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DRARINIX.Documents
{
	/// <summary>
	/// Summary description for EllipseMarkUp.
	/// </summary>
	public class EllipseMarkUp : MarkUpBase, IMouseEvents, IMarkUp
	{
		#region Fields (1) 

        /// <summary>
        /// Set on a left press; moves and releases are ignored until then.
        /// </summary>
        private bool isMouseDown;

		#endregion Fields 

		#region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the EllipseMarkUp class.
        /// </summary>
        /// <param name="ctrl">The CTRL.</param>
        public EllipseMarkUp(ImageControl ctrl) : base(ctrl)
        {
            // Pen color and width start from the control's current settings.
            Name = GetName();
            PenColor = ctrl.PenColor;
            BrushWidth = ctrl.BrushWidth;
        }

		#endregion Constructors 

		#region Methods (11) 

		// Public Methods (5) 

        /// <summary>
        /// Called when [mouse wheel].
        /// </summary>
        /// <param name="NoofPixelsToMove">The no of pixels to move.</param>
        public void OnMouseWheel(int NoofPixelsToMove) { }

		/// <summary>
		/// Called when [button down].
		/// </summary>
		/// <param name="e">The e.</param>
        /// <param name="Mousebutton">The mousebutton.</param>
        public void OnButtonDown (Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton != MouseButtons.Left) return;
            isMouseDown = true;
            // Both corners start at the same point, so a click without movement yields no shape to
            // draw.
            EndPoint = StartPoint = GetAbsolutePoint(e);
        }

		/// <summary>
		/// Called when [mouse move].
		/// </summary>
		/// <param name="e">The e.</param>
        /// <param name="Mousebutton">The mousebutton.</param>
        public void OnMouseMove (Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton != MouseButtons.Left) return;
            if (!isMouseDown) return;
            // Moves outside the picture box leave EndPoint at its last in-bounds value.
            if (!m_PictureBox.ClientRectangle.Contains(e)) return;

            EndPoint = GetAbsolutePoint(e);
            m_ImageControl.m_PictureBox.Invalidate();
        }

        /// <summary>
        /// Called when [button up].
        /// </summary>
        /// <param name="e">The e.</param>
        /// <param name="Mousebutton">The mousebutton.</param>
        public void OnButtonUp(Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton != MouseButtons.Left) return;
            if (!isMouseDown) return;
            // A click without a drag is flagged invalid instead of being kept as a zero-size
            // ellipse.
            if (StartPoint.Equals(EndPoint))
            {
                IsValidMarkUp = false;
                return;
            }
            IsValidMarkUp = true;
        }

        /// <summary>
        /// Gets the cursor.
        /// </summary>
        /// <returns></returns>
        public Cursor GetCursor()
        {
            return new Cursor(GetType(), "Cursors.Ellipse.cur");
        }

        /// <summary>
        /// Draws the specified graphics.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        public void Draw(Graphics graphics)
        {
            try
            {
                // Nothing is drawn while the scaled corners coincide.
                if (!UpdateMarkUp()) return;
                Pen aPen = null;
                // The stroke width follows the zoom. BrushWidth 3 at AspectRatio 0.5 gives 1.5, or
                // 3.5 when highlighted.
                float localBrushWidth = BrushWidth * m_ImageControl.AspectRatio;
                if (IsHighlight)
                {
                    aPen = new Pen(PenColor, localBrushWidth + 2);
                }
                else
                {
                    aPen = new Pen(PenColor, localBrushWidth);
                }

                graphics.DrawPath(aPen, GraphicsPath);

                // Handles are shown only when the markup is selected. They are filled light yellow
                // and outlined in black, with the outline width scaled by AspectRatio.
                if (IsSelected)
                {
                    SolidBrush lightYellowBrush = new SolidBrush(Color.LightYellow);
                    Pen blackPen = new Pen(Color.Black, 1 * m_ImageControl.AspectRatio);
                    graphics.FillRectangles(lightYellowBrush, EditRectangles);
                    graphics.DrawRectangles(blackPen, EditRectangles);
                    blackPen.Dispose();
                    lightYellowBrush.Dispose();
                }
                aPen.Dispose();
            }
            catch
            {
                // A drawing exception is handled by invalidating the picture box for another
                // paint.
                m_PictureBox.Invalidate();
            }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            return "ELLIPSE";
        }

		// Private Methods (1) 

		/// <summary>
		/// Updates the mark up.
		/// </summary>
        private bool UpdateMarkUp()
        {
            // The stored points are unscaled, so each axis is multiplied by its own ratio to get
            // display coordinates.
            Double horizontalAspectRatio = m_ImageControl.AspectRatioX;
            Double verticalAspectRatio = m_ImageControl.AspectRatioY;

            Point localStartPoint = new Point(Convert.ToInt32(StartPoint.X * horizontalAspectRatio), Convert.ToInt32(StartPoint.Y * verticalAspectRatio));
            Point localEndPoint = new Point(Convert.ToInt32(EndPoint.X * horizontalAspectRatio), Convert.ToInt32(EndPoint.Y * verticalAspectRatio));

            if (localStartPoint.Equals(localEndPoint)) return false;

            // The callout point is scaled the same way and passed by ref, so the helper works in
            // display space and may move the point.
            Point localCalloutPoint = new Point(Convert.ToInt32(CalloutPoint.X * horizontalAspectRatio), Convert.ToInt32(CalloutPoint.Y * verticalAspectRatio));
            GraphicsPath localArrowPath = null;
            Rectangle[] localEditRect = null;
            GraphicsPath = ImageUtility.GetEllipseGraphicsPath(localStartPoint, localEndPoint,
                ref localCalloutPoint, ref localEditRect, Callout, ref localArrowPath, m_ImageControl.AspectRatio);

            // Dividing by the ratios returns the callout point to stored coordinates. With both
            // ratios 0.5, a helper result of (60, 20) is stored as (120, 40).
            CalloutPoint = new Point(Convert.ToInt32(localCalloutPoint.X / horizontalAspectRatio),
                Convert.ToInt32(localCalloutPoint.Y / verticalAspectRatio));
            // The arrow path and handles are replaced with the helper's results on every
            // successful update.
            ArrowPath = localArrowPath;
            EditRectangles = localEditRect;
            return true;
        }

        /// <summary>
        /// Copies state onto a new instance. The Name, PenColor and BrushWidth set by the
        /// constructor are overwritten with this instance's values.
        /// </summary>
        public override object Clone()
        {
            EllipseMarkUp localEllipseMarkUp = new EllipseMarkUp(m_ImageControl);
            localEllipseMarkUp.Name = Name;
            localEllipseMarkUp.ID = ID;
            localEllipseMarkUp.Text = Text;
            localEllipseMarkUp.Font = Font;
            localEllipseMarkUp.PenColor = PenColor;
            localEllipseMarkUp.TextColor = TextColor;
            localEllipseMarkUp.BrushWidth = BrushWidth;
            localEllipseMarkUp.IsHighlight = IsHighlight;
            localEllipseMarkUp.IsSelected = IsSelected;
            localEllipseMarkUp.StartPoint = StartPoint;
            localEllipseMarkUp.EndPoint = EndPoint;
            localEllipseMarkUp.CalloutPoint = CalloutPoint;
            localEllipseMarkUp.GraphicsPath = GraphicsPath;
            localEllipseMarkUp.ArrowStyle = ArrowStyle;
            localEllipseMarkUp.ArrowPath = ArrowPath;
            localEllipseMarkUp.Callout = Callout;
            localEllipseMarkUp.EditRectangles = EditRectangles;
            localEllipseMarkUp.MarkUpRegion = MarkUpRegion;
            localEllipseMarkUp.TextRegion = TextRegion;
            localEllipseMarkUp.IsValidMarkUp = IsValidMarkUp;
            return localEllipseMarkUp;
        }

		#endregion Methods 
    }
}
