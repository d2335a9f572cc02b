using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Base of the view controls. It hands the mouse events to the control's own handling
    /// (IDisplayControlBase), zooms a CAD view at the cursor on the wheel, passes the events to
    /// the current mouse tool, and holds the controls that share its drawing.
    /// </summary>
    public class DisplayControlBase : UserControl
    {
        private readonly ArrayList m_sharedControls = new ArrayList();

        /// <summary>
        /// The mouse tool that gets the mouse events (picking, rotate, pan, zoom ...).
        /// </summary>
        public IMouseEvents MouseEventInterface { get; set; }

        /// <summary>
        /// Controls that draw this control's model too (shared views, the magnifier).
        /// </summary>
        public ArrayList SharedControls
        {
            get { return m_sharedControls; }
        }

        /// <summary>
        /// Where the mouse was last pressed, in client coordinates.
        /// </summary>
        public Point CursorPosition { get; private set; }

        /// <summary>
        /// Turns the view by a mouse move from startPt to endPt.
        /// </summary>
        public virtual void Rotate(Point startPt, Point endPt)
        {
        }

        /// <summary>
        /// Repaints the shared controls.
        /// </summary>
        public void RefreshSharedControls()
        {
            foreach (object control in m_sharedControls)
                (control as Control)?.Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            CursorPosition = e.Location;
            (this as IDisplayControlBase)?.OnDisplayMouseDown(e.Location, e.Button);
            MouseEventInterface?.OnButtonDown(e.Location, e.Button);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            (this as IDisplayControlBase)?.OnDisplayMouseMove(e.Location, e.Button);
            if (MouseEventInterface != null)
            {
                MouseEventInterface.OnMouseMove(e.Location, e.Button);
                Cursor cursor = MouseEventInterface.GetCursor();
                if (cursor != null)
                    Cursor = cursor;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MouseEventInterface?.OnButtonUp(e.Location, e.Button);
            (this as IDisplayControlBase)?.OnDisplayMouseUp(e.Location, e.Button);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            (this as IDisplayControlBase)?.OnDisplayMouseWheel(e.Location, e.Button);
            (this as ICADDisplayControlBase)?.ZoomWheel(e.Delta, e.Location);
            MouseEventInterface?.OnMouseWheel(e.Delta);
        }
    }
}
