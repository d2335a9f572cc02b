// Stand-in for the Infragistics control library, built on WinForms: a tool that shows a control of the form (named by ControlName) on a toolbar.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ControlContainerTool : ToolBase
    {
        private Control control;
        private string controlName;

        public ControlContainerTool(string key) : base(key) { }

        public string ControlName
        {
            get { return ((ControlContainerTool)Root).controlName ?? controlName; }
            set { controlName = value; }
        }

        /// <summary>The control shown: the one set, else the one of the container named ControlName.</summary>
        public Control Control
        {
            get
            {
                ControlContainerTool root = (ControlContainerTool)Root;
                if (root.control == null && control == null)
                {
                    UltraToolbarsManager manager = ToolbarsManager;
                    root.control = manager != null ? manager.FindControl(ControlName) : null;
                }
                return root.control ?? control;
            }
            set { ((ControlContainerTool)Root).control = value; }
        }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager, bool inMenu)
        {
            Control hosted = Control;
            if (hosted == null)
                return base.CreateItem(manager, inMenu);
            return new ToolStripControlHost(hosted);
        }

        internal override void ApplyState(ToolStripItem item, UltraToolbarsManager manager, bool inMenu, bool large)
        {
            base.ApplyState(item, manager, inMenu, large);
            if (item is ToolStripControlHost)
            {
                item.Text = string.Empty;
                ((ToolStripControlHost)item).Control.Visible = item.Visible;
            }
        }
    }
}
