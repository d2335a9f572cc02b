using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Mouse tool that zooms the view in and out by the vertical movement while a mouse button is dragged.
    /// </summary>
    public class ZoomInOut : ViewDragTool
    {
        public ZoomInOut(Control displayControl)
            : base(displayControl)
        {
        }

        protected override void Drag(ICADDisplayControlBase view, Point from, Point to)
        {
            view.ZoomInOut(from, to);
        }

        public override Cursor GetCursor()
        {
            return Cursors.SizeNS;
        }
    }
}
