/*
 * Lets the user drag out a rectangle on the image, plain or with rounded corners, and paints it. A
 * left press stores start and end at the same image point, left-button moves inside the client
 * area update the end point and schedule a repaint, and a release marks the markup valid if the
 * two points differ. Draw calls UpdateMarkUp, which scales the stored start, end and callout
 * points to screen pixels and gets GraphicsPath, ArrowPath and EditRectangles from ImageUtility.
 * The callout point the utility passes back is turned back into image coordinates and stored.
 * IsRoundedRect chooses the corner style and is carried over by Clone.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.Documents
{
    /// <summary>
    /// RectangleMarkUp.
    /// </summary>
    public class RectangleMarkUp : MarkUpBase, IMouseEvents, IMarkUp
    { 
        #region Fields

        // If the mouse event is enabled
        private bool isMouseDown;

        // flag to indicate whether the rectangle to be square or Rounded Rectangle
        private bool isRoundedRect;

        #endregion

        #region Ctor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ctrl">Image Control</param>
        public RectangleMarkUp(ImageControl ctrl) : base(ctrl)
        {
            // Name, pen color and width come from the control's current settings; arrow style is
            // not set here.
            Name = GetName();
            PenColor = ctrl.PenColor;
            BrushWidth = ctrl.BrushWidth;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets/Sets IsRoundedRect
        /// </summary>
        public bool IsRoundedRect { get => isRoundedRect; set => isRoundedRect = value; }
        #endregion

        #region Public Methods

        public void OnMouseWheel(int NoofPixelsToMove)
        {

        }
        /// <summary>
        /// Handles the mouse down event
        /// </summary>
        public void OnButtonDown(Point e, MouseButtons Mousebutton)
        {
            // Only the button is checked, so a left press anywhere the control reports starts a
            // rectangle.
            if (Mousebutton != MouseButtons.Left)
            {
                return;
            }
            isMouseDown = true;        
            EndPoint = StartPoint = GetAbsolutePoint(e);
        }

        /// <summary>
        /// Handles the mouse move event
        /// </summary>
        public void OnMouseMove(Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton != MouseButtons.Left)
            {
                return;
            }

            if (!isMouseDown)
            {
                return;
            }
            // Moves outside the client rectangle are ignored, so the end point stays at the last
            // point inside.
            if(!m_PictureBox.ClientRectangle.Contains(e))
            {
                return;
            }
            
            EndPoint = GetAbsolutePoint(e); 
            // Invalidate only schedules a repaint, unlike Refresh, which paints at once.
            m_ImageControl.m_PictureBox.Invalidate();
        }

        /// <summary>
        /// Handles the mouse up event
        /// </summary>
        public void OnButtonUp(Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton != MouseButtons.Left)
            {
                return;
            }

            if (!isMouseDown)
            {
                return;
            }

            // Draw only when there is a movement
            if (StartPoint.Equals(EndPoint))
            {
                // A click with no movement is flagged invalid.
                IsValidMarkUp = false;
                return;
            }

            // this is a valid mark up
            IsValidMarkUp = true;

            // The flag is cleared only here, after a real drag, so later moves no longer change
            // EndPoint.
            isMouseDown = false;
        }

        /// <summary>
        /// Gets the Mouse Cursor
        /// </summary>
        public Cursor GetCursor()
        {
            // The cursor file is loaded as an embedded resource found relative to the runtime
            // type.
            return new Cursor(GetType(), "Cursors.Rectangle.cur");
        }

        /// <summary>
        /// Draw the mark up
        /// </summary>
        /// <param name="graphics">Graphics</param>
        public void Draw(Graphics graphics)
        {
            try
            {
                // Nothing is drawn when both corners round to the same screen pixel.
                if (!UpdateMarkUp())
                {
                    return;
                }

                // if highlighted then draw with a thicker pen
                Pen pen = null;
                // The width scales with zoom: width 4 at AspectRatio 0.5 draws 2 wide, or 4 when
                // highlighted.
                float BrushWidth = (this.BrushWidth) * m_ImageControl.AspectRatio;
                if (IsHighlight)
                {
                    pen = new Pen(PenColor, BrushWidth + 2f);
                }
                else
                {
                    pen = new Pen(PenColor, BrushWidth);
                }
                graphics.DrawPath(pen, GraphicsPath);

                // A selected rectangle also gets light yellow handles with a black outline.
                if (IsSelected)
                {
                    SolidBrush brush = new SolidBrush(Color.LightYellow);
                    Pen pen1 = new Pen(Color.Black, (1f * m_ImageControl.AspectRatio));
                    graphics.FillRectangles(brush, EditRectangles);
                    graphics.DrawRectangles(pen1, EditRectangles);
                    pen1.Dispose();
                    brush.Dispose();
                }
                pen.Dispose();
            }
            catch
            {
                // Any exception while drawing is swallowed and the picture box is refreshed.
                m_PictureBox.Refresh();
            }
        }

        /// <summary>
        /// Gets the Name
        /// </summary>
        public string GetName()
        {
            return "RECTANGLE";
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Update Mark up details
        /// </summary>
        /// <returns>mark up update status</returns>
        private bool UpdateMarkUp()
        {
            double ARX = m_ImageControl.AspectRatioX;
            double ARY = m_ImageControl.AspectRatioY;

            // Points are scaled to screen pixels per axis with rounding: (200,100) at ARX 1.5 and
            // ARY 2 gives (300,200).
            Point startPt = new Point(Convert.ToInt32((StartPoint.X * ARX)), Convert.ToInt32((StartPoint.Y * ARY)));
            Point endPt = new Point(Convert.ToInt32((EndPoint.X * ARX)), Convert.ToInt32((EndPoint.Y * ARY)));

            if (startPt.Equals(endPt))
            {
                return false;
            }

            // The callout point is scaled too, because the utility works in screen pixels and may
            // move it through the ref argument.
            Point CalloutPt = new Point(Convert.ToInt32((CalloutPoint.X * ARX)), Convert.ToInt32((CalloutPoint.Y * ARY)));

            GraphicsPath ArrowPath = null;
            Rectangle[] editRects = null;

            // The path builder also returns the handle rectangles and an arrow path for the
            // callout type, and uses the zoom and the rounded flag for the outline.
            GraphicsPath = ImageUtility.GetRectangleGraphicsPath(startPt, endPt, ref CalloutPt, ref editRects, Callout, ref ArrowPath, m_ImageControl.AspectRatio, isRoundedRect);
            // The callout point comes back by dividing by the ratios, so a screen X of 150 at ARX
            // 1.5 is stored as 100.
            CalloutPoint = new Point(Convert.ToInt32(CalloutPt.X / ARX), Convert.ToInt32(CalloutPt.Y / ARY));
            this.ArrowPath = ArrowPath;
            EditRectangles = editRects;

            return true;
        }

        /// <summary>
        /// Returns the Clone
        /// </summary>
        override public object Clone()
        {
            // The clone is always built as a RectangleMarkUp; IsRoundedRect and Name are copied,
            // so a rounded source keeps its corners. Reference-typed values such as GraphicsPath
            // and EditRectangles are shared with the source.
            return new RectangleMarkUp(m_ImageControl) 
            {
                Name = this.Name,
                ID = this.ID,
                Text = this.Text,
                Font = this.Font,
                PenColor = this.PenColor,
                TextColor = this.TextColor,
                BrushWidth = this.BrushWidth,
                IsHighlight = this.IsHighlight,
                IsSelected = this.IsSelected,
                StartPoint = this.StartPoint,
                EndPoint = this.EndPoint,
                CalloutPoint = this.CalloutPoint,
                GraphicsPath = this.GraphicsPath,
                ArrowStyle = this.ArrowStyle,
                ArrowPath = this.ArrowPath,
                Callout = this.Callout,
                EditRectangles = this.EditRectangles,
                MarkUpRegion = this.MarkUpRegion,
                TextRegion = this.TextRegion,
                IsValidMarkUp = this.IsValidMarkUp,
                IsRoundedRect = this.IsRoundedRect
            };
        }
        #endregion
    }
}
