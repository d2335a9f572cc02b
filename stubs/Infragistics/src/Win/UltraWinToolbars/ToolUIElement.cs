// Stand-in for the Infragistics control library, built on WinForms: the element for a tool's item under the mouse, whose context is the tool or the list item.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    internal class ToolUIElement : UIElement
    {
        private readonly object context;
        private readonly ToolStripItem item;

        internal ToolUIElement(ToolStripItem item, object context) : base(null)
        {
            this.item = item;
            this.context = context;
            Rect = item.Bounds;
        }

        public override Control Control { get { return item.Owner; } }

        protected override object Context { get { return context; } }
    }
}
