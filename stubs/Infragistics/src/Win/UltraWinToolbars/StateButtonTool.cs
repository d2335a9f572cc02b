// Stand-in for the Infragistics control library, built on WinForms: a button that stays pressed: a click toggles Checked (shared by every instance), then raises ToolClick.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class StateButtonTool : ToolBase
    {
        private bool isChecked;

        public StateButtonTool(string key) : base(key) { }

        /// <summary>The code gives every state button an empty option set: each toggles on its own.</summary>
        public StateButtonTool(string key, string optionSetKey) : base(key) { }

        /// <summary>Whether the button is pressed. Setting it does not raise ToolClick.</summary>
        public bool Checked
        {
            get { return ((StateButtonTool)Root).isChecked; }
            set
            {
                StateButtonTool root = (StateButtonTool)Root;
                if (root.isChecked == value)
                    return;
                root.isChecked = value;
                UltraToolbarsManager manager = root.ToolbarsManager;
                if (manager != null)
                    manager.RefreshTool(root);
            }
        }

        internal override void ApplyState(ToolStripItem item, UltraToolbarsManager manager, bool inMenu, bool large)
        {
            base.ApplyState(item, manager, inMenu, large);
            if (item is ToolStripButton)
                ((ToolStripButton)item).Checked = Checked;
            else if (item is ToolStripMenuItem)
                ((ToolStripMenuItem)item).Checked = Checked;
        }
    }
}
