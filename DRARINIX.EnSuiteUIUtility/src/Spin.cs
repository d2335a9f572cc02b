using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Mouse tool that spins the view about the screen normal while a mouse button is dragged.
    /// </summary>
    public class Spin : ViewDragTool
    {
        public Spin(Control displayControl)
            : base(displayControl)
        {
        }

        protected override void Drag(ICADDisplayControlBase view, Point from, Point to)
        {
            view.Spin(from, to);
        }

        public override Cursor GetCursor()
        {
            return Cursors.Hand;
        }
    }
}
