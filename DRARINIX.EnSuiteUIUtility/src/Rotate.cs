using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Mouse tool that turns the view while a mouse button is dragged.
    /// </summary>
    public class Rotate : ViewDragTool
    {
        public Rotate(Control displayControl)
            : base(displayControl)
        {
        }

        protected override void Drag(ICADDisplayControlBase view, Point from, Point to)
        {
            view.Rotate(from, to);
        }

        public override Cursor GetCursor()
        {
            return Cursors.Hand;
        }
    }
}
