using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Mouse tool that changes the view by the mouse's movement while a mouse button is dragged (Pan, Rotate,
    /// Spin, ZoomInOut): each step goes from the last point to the new one.
    /// </summary>
    public abstract class ViewDragTool : IMouseEvents
    {
        private readonly Control m_displayControl;
        private Point m_LastPoint;
        private bool m_bDragging;

        protected ViewDragTool(Control displayControl)
        {
            m_displayControl = displayControl;
        }

        /// <summary>Changes the view for a drag from one point to the next.</summary>
        protected abstract void Drag(ICADDisplayControlBase view, Point from, Point to);

        public void OnButtonDown(Point e, MouseButtons Mousebutton)
        {
            m_LastPoint = e;
            m_bDragging = true;
        }

        public void OnMouseMove(Point e, MouseButtons Mousebutton)
        {
            if (!m_bDragging || Mousebutton == MouseButtons.None || e == m_LastPoint)
                return;
            ICADDisplayControlBase view = m_displayControl as ICADDisplayControlBase;
            if (view != null)
                Drag(view, m_LastPoint, e);
            m_LastPoint = e;
        }

        public void OnButtonUp(Point e, MouseButtons Mousebutton)
        {
            m_bDragging = false;
        }

        public void OnMouseWheel(int NoofPixelsToMove)
        {
        }

        public abstract Cursor GetCursor();
    }
}
