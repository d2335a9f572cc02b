/*
 * A ListView that hosts child controls on top of its subitems. AddControlToSubItem adds a control
 * as a child and records it with its subitem in m_controls. On every WM_PAINT, each recorded
 * control is moved onto its subitem's current bounds, inset by ControlPadding, or hidden if its
 * row is out of view. Scroll and mouse-wheel messages move focus to the list itself first.
 * RemoveControlFromSubItem undoes the pairing.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace DRARINIX.LorlaLio
{
	/// <summary>
	/// Summary description for DRARINIXControlListView.
	/// </summary>
    public class DRARINIXControlListView : System.Windows.Forms.ListView
    {
        /// <summary>
        /// The inset in pixels applied on every side of a hosted control; 0 makes it fill the
        /// subitem.
        /// </summary>
        private int m_cpadding;
        private ArrayList m_controls;
        private const int WM_HSCROLL = 0x114;
        private const int WM_VSCROLL = 0x115;
        private const int WM_MOUSEWHEEL = 0x20A;
        private const int WM_PAINT = 15;

        private struct EmbeddedControl
        {
            public System.Windows.Forms.Control MyControl;
            public DRARINIXControlListViewSubItem MySubItem;
        }

        public DRARINIXControlListView()
        {
            InitializeComponent();
            m_controls = new ArrayList();
            m_cpadding = 0;
        }

        public int ControlPadding
        {
            get { return m_cpadding; }
            set { m_cpadding = value; }
        }
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PAINT)
            {
                foreach (EmbeddedControl ec in m_controls)
                {
                    Rectangle r = ec.MySubItem.Bounds;
                    // A control is shown only when its subitem's top edge is below 0 and above the
                    // client height. A row scrolled above the top, or sitting exactly at Y 0, gets
                    // its control hidden.
                    if (r.Y > 0)
                    {
                        if (r.Y < this.ClientRectangle.Height)
                        {
                            ec.MyControl.Visible = true;
                            // For example, subitem bounds (100,40,80,20) with padding 2 give
                            // control bounds (102,42,76,16).
                            ec.MyControl.Bounds = new Rectangle(r.X + m_cpadding, r.Y + m_cpadding, r.Width - 2 * m_cpadding, r.Height - 2 * m_cpadding);
                            continue;
                        }
                    }
                    ec.MyControl.Visible = false;
                }
            }
            else if ((m.Msg == WM_HSCROLL) ||
                (m.Msg == WM_VSCROLL) ||
                (m.Msg == WM_MOUSEWHEEL))
            {
                // Focus is pulled to the list view itself, away from any hosted control, before
                // the scroll is handled.
                this.Focus();
            }

            // Every message, including paint, is passed on to the base ListView after the extra
            // handling.
            base.WndProc(ref m);
        }

        public void AddControlToSubItem(Control control, DRARINIXControlListViewSubItem subitem)
        {
            this.Controls.Add(control);
            // The subitem keeps a back-reference so that removal can find the control from the
            // subitem alone.
            subitem.GetControl = control;

            EmbeddedControl emc;
            emc.MyControl = control;
            emc.MySubItem = subitem;
            m_controls.Add(emc);
        }

        public void RemoveControlFromSubItem(DRARINIXControlListViewSubItem subitem)
        {
            Control control = subitem.GetControl;

            // Only the first entry for the subitem is removed. The control is taken out of
            // Controls but not disposed; an unregistered subitem does nothing.
            for (int x = 0; x < m_controls.Count; x++)
            {
                if (((EmbeddedControl)(m_controls[x])).MySubItem == subitem)
                {
                    m_controls.RemoveAt(x);
                    subitem.GetControl = null;
                    this.Controls.Remove(control);
                    break;
                }
            }
        }
		#region Component Designer generated code
        private System.ComponentModel.IContainer components;
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
    }
}
