/*
 * Implements a cloud-shaped markup that the user draws by dragging with the left mouse button over
 * an image control. The mouse handlers record StartPoint and EndPoint in absolute coordinates and
 * request repaints while dragging. Button-up marks the markup valid only if the drag moved. Draw
 * rebuilds the cloud each time through UpdateMarkUp, which scales the points by the control's
 * aspect ratios, has ImageUtility build the path, callout point, arrow path and edit handles, and
 * then scales the callout back.
 */
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using System.Drawing.Drawing2D;

namespace DRARINIX.Documents
{
    public class CloudMarkUp : MarkUpBase, IMouseEvents, IMarkUp
    {
        /// <summary>
        /// Set by a left-button press; move and release events do nothing until it is set.
        /// </summary>
        private bool isMouseDown;

        public CloudMarkUp(ImageControl ctrl) : base(ctrl)
        {
            Name = GetName();
            PenColor = ctrl.PenColor;
            BrushWidth = ctrl.BrushWidth;
        }

        public void OnMouseWheel(int NoofPixelsToMove)
        {
        }

        public void OnButtonDown(Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton != MouseButtons.Left) return;
            isMouseDown = true;
            // Both points start at the press location, so a click with no movement leaves them
            // equal and OnButtonUp rejects it.
            EndPoint = StartPoint = GetAbsolutePoint(e);
        }

        public void OnMouseMove(Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton != MouseButtons.Left) return;
            if (!isMouseDown) 
                return;
            // Moves outside the picture box client area are dropped, so EndPoint keeps the last
            // point inside.
            if (!m_PictureBox.ClientRectangle.Contains(e)) 
                return;
            EndPoint = GetAbsolutePoint(e);
            // The repaint makes Draw rebuild and show the cloud as the drag grows.
            m_ImageControl.m_PictureBox.Invalidate();
        }

        public void OnButtonUp(Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton != MouseButtons.Left)
                return;
            if (!isMouseDown)
                return;
            // If its just a click only, then return
            if (StartPoint.Equals(EndPoint))
            {
                IsValidMarkUp = false;
                return;
            }
            IsValidMarkUp = true;
        }

        //------------------------------------------------
        // Cursor to use when in custom markup mode
        //------------------------------------------------
        public Cursor GetCursor()
        {
            // Loads the cursor from a resource embedded in this type's assembly, named relative to
            // this type's namespace.
            return new Cursor(GetType(), "Cursors.Cloud.cur");
        }

        public void Draw(Graphics graphics)
        {
            try
            {
                // Nothing is drawn when both points scale to the same pixel.
                if (!UpdateMarkUp()) 
                    return;
                Pen linePen;
                // Width scales with the zoom, e.g. BrushWidth 3 at AspectRatio 2 gives 6, and
                // highlighting adds 2 for 8.
                float penWidth = BrushWidth * m_ImageControl.AspectRatio;
                if (IsHighlight)
                    linePen = new Pen(PenColor, (penWidth + 2));
                else
                    linePen = new Pen(PenColor, penWidth);
                graphics.DrawPath(linePen, GraphicsPath);
                if (IsSelected)
                {
                    // The edit handles are shown only while selected: filled light yellow, then
                    // outlined in black.
                    SolidBrush brush = new SolidBrush(Color.LightYellow);
                    Pen blackPen = new Pen(Color.Black, 1 * m_ImageControl.AspectRatio);
                    graphics.FillRectangles(brush, EditRectangles);
                    graphics.DrawRectangles(blackPen, EditRectangles);
                    blackPen.Dispose();
                    brush.Dispose();
                }
                linePen.Dispose();
            }
            catch
            {
                // Any drawing failure just asks the picture box to paint again.
                m_PictureBox.Invalidate();
            }
        }
        
        public string GetName()
        {
            return "CLOUD";
        }

        private bool UpdateMarkUp()
        {
            // Adjust both points for actual aspect ratio
            double WidthAspect = m_ImageControl.AspectRatioX;
            double HeightAspect = m_ImageControl.AspectRatioY;
            // Convert Points to non-aspect ratio
            Point tempStartPoint = new Point(System.Convert.ToInt32(StartPoint.X * WidthAspect), System.Convert.ToInt32(StartPoint.Y * HeightAspect));
            Point tempEndPoint = new Point(System.Convert.ToInt32(EndPoint.X * WidthAspect), System.Convert.ToInt32(EndPoint.Y * HeightAspect));
            // Returning early leaves the previous GraphicsPath, ArrowPath and EditRectangles in
            // place.
            if (tempStartPoint.Equals(tempEndPoint))
                return false;
            Point tempCalloutPoint = new Point(System.Convert.ToInt32(CalloutPoint.X * WidthAspect), System.Convert.ToInt32(CalloutPoint.Y * HeightAspect));
            GraphicsPath tempArrowPath = null;
            Rectangle[] tempEditRectangles = null;
            // The callout point and edit rectangles come back by ref, so the callout may be moved
            // by the path builder.
            GraphicsPath = ImageUtility.GetCloudGraphicsPath(tempStartPoint, tempEndPoint, ref tempCalloutPoint, ref tempEditRectangles, Callout, ref tempArrowPath, m_ImageControl.AspectRatio);
            // Convert Points back to aspect ratio
            CalloutPoint = new Point(System.Convert.ToInt32(tempCalloutPoint.X / WidthAspect), System.Convert.ToInt32(tempCalloutPoint.Y / HeightAspect));
            ArrowPath = tempArrowPath;
            EditRectangles = tempEditRectangles;
            return true;
        }

        public override object Clone()
        {
            // Reference-type members such as GraphicsPath, Font and the regions are assigned by
            // reference, so the clone shares those objects with the original.
            return new CloudMarkUp(m_ImageControl)
            {
                Name = Name,
                ID = ID,
                Text = Text,
                Font = Font,
                PenColor = PenColor,
                TextColor = TextColor,
                BrushWidth = BrushWidth,
                IsHighlight = IsHighlight,
                IsSelected = IsSelected,

                StartPoint = StartPoint,
                EndPoint = EndPoint,
                CalloutPoint = CalloutPoint,
                GraphicsPath = GraphicsPath,
                ArrowStyle = ArrowStyle,
                ArrowPath = ArrowPath,
                Callout = Callout,
                EditRectangles = EditRectangles,
                MarkUpRegion = MarkUpRegion,
                TextRegion = TextRegion,
                IsValidMarkUp = IsValidMarkUp
            };
        }

    }

}
