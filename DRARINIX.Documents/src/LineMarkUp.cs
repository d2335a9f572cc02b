/*
 * Lets the user drag out a straight line on the image, with no arrowhead or an arrowhead at one or
 * both ends, and paints it. OnButtonDown stores the press as both start and end point in image
 * coordinates, OnMouseMove moves the end point and repaints, and OnButtonUp marks the markup valid
 * only if the two points differ. Draw calls UpdateMarkUp, which scales the stored points to screen
 * pixels and rebuilds GraphicsPath and EditRectangles through ImageUtility; those are what get
 * stroked and what the select tool hit-tests. SetSubOption changes the arrow style and cursor, and
 * Clone gives a separate LineMarkUp on the same control.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DRARINIX.Documents
{
    /// <summary>
    /// LineMarkUp.
    /// </summary>


    public class LineMarkUp : MarkUpBase, DRARINIX.EnSuiteUIUtility.IMouseEvents, DRARINIX.EnSuiteUIUtility.IMarkUp
    {
        #region Ctor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ctrl">Image Control</param>
        public LineMarkUp(ImageControl ctrl) : base(ctrl)
        {
            // The new line takes its name, pen color, width and arrow style from the control's
            // current settings; ArrowType is cast straight to ARROWTYPE, so it must hold 0, 1 or
            // 2.
            Name = GetName();
            PenColor = ctrl.PenColor;
            BrushWidth = ctrl.BrushWidth;
            ArrowStyle = (ARROWTYPE)ctrl.ArrowType;
        }
        #endregion

        #region Fields        
        // If the mouse event is enabled
        private bool isMouseDown;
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

            // IsPointInDrawArea rejects any button other than left and any point outside the
            // picture box DisplayRectangle, so such presses never start a line.
            if (!IsPointInDrawArea(e, Mousebutton))
            {
                return;
            }

            isMouseDown = true;    
            // Start and end get the same image point, so a click with no drag leaves a zero-length
            // line that OnButtonUp flags invalid and UpdateMarkUp skips.
            EndPoint = StartPoint = GetAbsolutePoint(e);
        }

        /// <summary>
        /// Handles the mouse move event
        /// </summary>
        public void OnMouseMove(Point e, MouseButtons Mousebutton)
        {
            if (!IsPointInDrawArea(e, Mousebutton))
            {
                return;
            }

            // Moves with no accepted press before them leave the points alone.
            if (!isMouseDown)
            {
                return;
            }
            EndPoint = GetAbsolutePoint(e);  
            // Refresh repaints at once, so the line follows the cursor during the drag.
            m_ImageControl.m_PictureBox.Refresh();
        }

        /// <summary>
        /// Handles the mouse up event
        /// </summary>
        public void OnButtonUp(Point e, MouseButtons Mousebutton)
        {
            if(Mousebutton != MouseButtons.Left)
            {
                return;
            }

            if (!isMouseDown)
            {
                return;
            }

            // Draw only when there is a movement
            if (StartPoint.Equals(EndPoint ))
            {
                // Start and end are the same image point, so the markup is flagged invalid.
                IsValidMarkUp = false;
                return;
            }

            // this is a valid mark up
            IsValidMarkUp = true;
        }

        /// <summary>
        /// Gets the Mouse Cursor
        /// </summary>
        public Cursor GetCursor()
        {
            // This default is also what any ArrowStyle outside the three cases gets.
            string fileName = "Cursors.Line.cur";
            switch (ArrowStyle)
            {
                case ARROWTYPE.None:
                    fileName = "Cursors.Line.cur";
                    break;
                case ARROWTYPE.SingleHead:
                    fileName = "Cursors.OneSideArrow.cur";
                    break;
                case ARROWTYPE.DoubleHead:
                    fileName = "Cursors.BothSideArrow.cur";
                    break;
            }
            // The cursor file is loaded as an embedded resource found relative to the runtime
            // type, so a subclass looks in its own namespace.
            return new Cursor(GetType(), fileName );
        }

        /// <summary>
        /// Draw the mark up
        /// </summary>
        /// <param name="graphics">Screen Graphics</param>
        public void Draw(Graphics graphics)
        {
            try
            {
                // Nothing is drawn when both ends round to the same screen pixel.
                if (!UpdateMarkUp())
                {
                    return;
                }

                // if highlighted then draw with a thicker pen
                Pen pen = null;
                // The local width scales the stored width by the zoom, so at width 2 and
                // AspectRatio 1.5 the pen is 3 wide, or 5 when highlighted.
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

                if (ArrowStyle != ARROWTYPE.None)
                {
                    // With arrows, the path is also filled in the pen color, which fills any
                    // closed figures the path holds for the arrowheads.
                    graphics.FillPath(pen.Brush, GraphicsPath);
                }
                
                // A selected line gets light yellow handles with a black outline whose width
                // scales with the zoom.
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
            // The select tool compares Name against this value to decide whether to show the arrow
            // style option.
            return "LINE";
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Update the  Property
        /// </summary>
        private bool UpdateMarkUp()
        {
            double ARX = m_ImageControl.AspectRatioX;
            double ARY = m_ImageControl.AspectRatioY;


            // Image points become screen points by multiplying by the per-axis ratios with
            // rounding, so (100,40) at ratios 0.5 gives (50,20).
            Point startPt = new Point(Convert.ToInt32((StartPoint.X * ARX)), Convert.ToInt32((StartPoint.Y * ARY)));
            Point endPt = new Point(Convert.ToInt32((EndPoint.X * ARX)), Convert.ToInt32((EndPoint.Y * ARY)));


            if (startPt.Equals( endPt))
            {
                return false;
            }

            Rectangle[] editRects = null;
            // The utility returns the handle rectangles through editRects; both results are stored
            // for Draw and for hit-testing in the select tool.
            GraphicsPath = ImageUtility.GetLineGraphicsPath(startPt, endPt, ref editRects, ArrowStyle, m_ImageControl.AspectRatio);
            EditRectangles = editRects;

            return true;
        }

        /// <summary>
        /// Set the Sub Option change
        /// </summary>
        /// <param name="subOption">sub option</param>
        /// <param name="checkedState">Command active or not</param>
        internal override void SetSubOption(string subOption, bool checkedState)
        {
            // Only the three arrow options are handled here; every option, these included, also
            // goes to the base, which handles widths "1" to "5" and pen color.
            if (subOption == "None" || subOption == "SingleHead" || subOption == "DoubleHead")
            {
                ArrowStyle = (ARROWTYPE)GetArrowType(subOption);
                // The cursor is swapped so it shows the newly chosen arrow style.
                m_ImageControl.Cursor = GetCursor();
            }
            base.SetSubOption(subOption, checkedState);
        }

        /// <summary>
        /// Returns the Clone
        /// </summary>
        override public object Clone()
        {
            // The constructor seeds values from the control, but the initializer overwrites them
            // with this markup's; GraphicsPath, ArrowPath, EditRectangles and Font are references,
            // so the clone shares those objects.
            return new LineMarkUp(m_ImageControl) 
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
                IsValidMarkUp = this.IsValidMarkUp
            };
        }

        #endregion
    }
}
