/*
 * A mouse tool for zooming to a dragged area. A button press records the origin and starts a drag.
 * Each move with a button held erases the last frame and draws a new one from the origin to the
 * pointer. Release erases the frame and passes the origin and release point to the display
 * control's ZoomArea, if the control implements ICADDisplayControlBase. m_LastFrame, shared by the
 * drawing and erasing methods, holds the frame now on screen, in screen coordinates.
 */
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.MathUtil;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Mouse tool that zooms the view to the rectangle dragged with the mouse. The rubber band
    /// is drawn as a reversible frame; core-profile controls draw it themselves.
    /// </summary>
    public class ZoomArea : IMouseEvents
    {
        protected Control m_displayControl;
        protected Point m_Origin;
        protected bool m_bDragging;
        private Rectangle m_LastFrame = Rectangle.Empty;

        public ZoomArea(Control displayControl)
        {
            m_displayControl = displayControl;
        }

        public void OnButtonDown(Point e, MouseButtons Mousebutton)
        {
            m_Origin = e;
            m_bDragging = true;
        }

        public void OnMouseMove(Point e, MouseButtons Mousebutton)
        {
            // Moves before any press, or with no button held, draw nothing.
            if (!m_bDragging || Mousebutton == MouseButtons.None)
                return;
            DrawRubberBand(new EsPoint(e.X, e.Y, 0));
        }

        public void OnButtonUp(Point e, MouseButtons Mousebutton)
        {
            if (!m_bDragging)
                return;
            m_bDragging = false;
            // The frame goes before the zoom so that the second inverting draw lands on the same
            // pixels as the first.
            EraseFrame();
            (m_displayControl as ICADDisplayControlBase)?.ZoomArea(m_Origin, e);
        }

        public void OnMouseWheel(int NoofPixelsToMove)
        {
        }

        public Cursor GetCursor()
        {
            return Cursors.Cross;
        }

        /// <summary>
        /// Draws the band from the press point to currentPoint (client coordinates).
        /// </summary>
        protected virtual void DrawRubberBand(EsPoint currentPoint)
        {
            EraseFrame();
            Point corner = new Point((int)currentPoint.X, (int)currentPoint.Y);
            // The corners are normalised so that a drag up or left still gives a positive size:
            // origin (100,80) and corner (40,120) give LTRB 40,80,100,120.
            Rectangle client = Rectangle.FromLTRB(System.Math.Min(m_Origin.X, corner.X), System.Math.Min(m_Origin.Y, corner.Y),
                System.Math.Max(m_Origin.X, corner.X), System.Math.Max(m_Origin.Y, corner.Y));
            // DrawReversibleFrame works in screen coordinates, so the client rectangle is
            // converted.
            m_LastFrame = m_displayControl.RectangleToScreen(client);
            ControlPaint.DrawReversibleFrame(m_LastFrame, Color.White, FrameStyle.Dashed);
        }

        private void EraseFrame()
        {
            // An empty frame means nothing is drawn; drawing it anyway would add a frame instead
            // of removing one.
            if (m_LastFrame.IsEmpty)
                return;
            // Drawing the same frame again inverts the pixels back.
            ControlPaint.DrawReversibleFrame(m_LastFrame, Color.White, FrameStyle.Dashed);
            m_LastFrame = Rectangle.Empty;
        }
    }
}
