// Stand-in for the Infragistics control library, built on WinForms: shows a control (PopupControl) in a drop-down below another control.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraPopupControlContainer : Component
    {
        private ToolStripDropDown dropDown;

        public UltraPopupControlContainer() { }

        public UltraPopupControlContainer(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public Control PopupControl { get; set; }

        internal bool IsDisplayed { get { return dropDown != null && dropDown.Visible; } }

        /// <summary>Shows PopupControl below the owner; false when there is nothing to show.</summary>
        public bool Show(Control owner)
        {
            if (PopupControl == null || owner == null)
                return false;
            Close();
            if (PopupControl.Parent != null)
                PopupControl.Parent.Controls.Remove(PopupControl);
            PopupControl.Visible = true;
            dropDown = new ToolStripDropDown();
            dropDown.Items.Add(new ToolStripControlHost(PopupControl) { AutoSize = false, Size = PopupControl.Size });
            dropDown.Closed += delegate { dropDown.Items.Clear(); };
            dropDown.Show(owner, new Point(0, owner.Height));
            return true;
        }

        public void Close()
        {
            if (dropDown != null)
            {
                dropDown.Close();
                dropDown = null;
            }
        }
    }
}
