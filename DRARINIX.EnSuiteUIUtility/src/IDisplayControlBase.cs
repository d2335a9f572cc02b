using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A view control of a document. DisplayControlBase hands it its mouse events before the
    /// current mouse tool gets them.
    /// </summary>
    public interface IDisplayControlBase
    {
        ArrayList SharedControls { get; }

        DISPLAYCONTROLPROFILE DisplayControlProfileType { get; }

        void RefreshDisplay();

        void ProcessEntities();

        void OnDisplayMouseDown(Point pt, MouseButtons mousebutton);

        void OnDisplayMouseMove(Point pt, MouseButtons mousebutton);

        void OnDisplayMouseUp(Point pt, MouseButtons mousebutton);

        void OnDisplayMouseWheel(Point pt, MouseButtons mousebutton);
    }
}
