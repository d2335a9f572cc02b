// Stand-in for the Infragistics control library, built on WinForms: a button that drops down a control of the form (named by ControlName).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class PopupControlContainerTool : ToolBase
    {
        private string controlName;
        private Control control;

        public PopupControlContainerTool(string key) : base(key) { }

        public string ControlName
        {
            get { return ((PopupControlContainerTool)Root).controlName ?? controlName; }
            set { controlName = value; }
        }

        public Control Control
        {
            get
            {
                PopupControlContainerTool root = (PopupControlContainerTool)Root;
                if (root.control == null)
                {
                    UltraToolbarsManager manager = ToolbarsManager;
                    root.control = manager != null ? manager.FindControl(ControlName) : null;
                }
                return root.control;
            }
            set { ((PopupControlContainerTool)Root).control = value; }
        }

        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager, bool inMenu)
        {
            ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            ToolStripDropDown dropDown = new ToolStripDropDown();
            item.DropDown = dropDown;
            // A placeholder lets the drop-down open (Mono opens a drop-down only when it has items); the control
            // takes its place as it opens.
            dropDown.Items.Add(new ToolStripMenuItem());
            dropDown.Opening += delegate (object sender, System.ComponentModel.CancelEventArgs e)
            {
                PopupControlContainerTool root = (PopupControlContainerTool)Root;
                if (!OnBeforeToolDropdown() || (root != this && !root.OnBeforeToolDropdown()) || !manager.OnBeforeToolDropdown(this))
                {
                    e.Cancel = true;
                    return;
                }
                Control popupControl = Control;
                if (popupControl == null)
                {
                    e.Cancel = true;
                    return;
                }
                dropDown.Items.Clear();
                if (popupControl.Parent != null)
                    popupControl.Parent.Controls.Remove(popupControl);
                popupControl.Visible = true;
                dropDown.Items.Add(new ToolStripControlHost(popupControl) { AutoSize = false, Size = popupControl.Size });
            };
            dropDown.Closed += delegate { OnAfterToolCloseup(); };
            return item;
        }
    }
}
