using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Mouse tool that spins the view about the screen normal while a mouse button is dragged.
    /// </summary>
    public class Spin : IMouseEvents
    {
        protected Control m_displayControl;
        protected Point m_LastPoint;
        protected bool m_bDragging;

        public Spin(Control displayControl)
        {
            m_displayControl = displayControl;
        }

        public void OnButtonDown(Point e, MouseButtons Mousebutton)
        {
            m_LastPoint = e;
            m_bDragging = true;
        }

        public void OnMouseMove(Point e, MouseButtons Mousebutton)
        {
            if (!m_bDragging || Mousebutton == MouseButtons.None || e == m_LastPoint)
                return;
            (m_displayControl as ICADDisplayControlBase)?.Spin(m_LastPoint, e);
            m_LastPoint = e;
        }

        public void OnButtonUp(Point e, MouseButtons Mousebutton)
        {
            m_bDragging = false;
        }

        public void OnMouseWheel(int NoofPixelsToMove)
        {
        }

        public Cursor GetCursor()
        {
            return Cursors.Hand;
        }
    }
}
