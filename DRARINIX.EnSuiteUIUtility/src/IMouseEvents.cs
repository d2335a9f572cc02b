using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A mouse tool of a display control: the control hands it the mouse events.
    /// </summary>
    public interface IMouseEvents
    {
        void OnButtonDown(Point e, MouseButtons Mousebutton);

        void OnButtonUp(Point e, MouseButtons Mousebutton);

        void OnMouseMove(Point e, MouseButtons Mousebutton);

        void OnMouseWheel(int NoofPixelsToMove);

        Cursor GetCursor();
    }
}
