// Stand-in for the Infragistics control library, built on WinForms: the list of the MDI child windows in a menu; picking one activates it.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class MdiWindowListTool : ToolBase
    {
        public MdiWindowListTool(string key) : base(key) { }

        internal override IEnumerable<ToolStripItem> CreateItems(UltraToolbarsManager manager, bool inMenu, bool large)
        {
            List<ToolStripItem> items = new List<ToolStripItem>();
            Form parent = manager.DockWithinContainer as Form;
            if (parent == null || !parent.IsMdiContainer)
                return items;
            foreach (Form child in parent.MdiChildren)
            {
                Form current = child;
                ToolStripMenuItem item = new ToolStripMenuItem(child.Text) { Checked = child == parent.ActiveMdiChild };
                item.Click += delegate { current.Activate(); };
                items.Add(item);
            }
            return items;
        }
    }
}
