using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Mouse tool that moves the view while a mouse button is dragged.
    /// </summary>
    public class Pan : ViewDragTool
    {
        public Pan(Control displayControl)
            : base(displayControl)
        {
        }

        protected override void Drag(ICADDisplayControlBase view, Point from, Point to)
        {
            view.Pan(from, to);
        }

        public override Cursor GetCursor()
        {
            return Cursors.SizeAll;
        }
    }
}
