// Stand-in for the Infragistics control library, built on WinForms: the strip at an edge of the host with a tab for each unpinned pane docked there; a click flies the pane out.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public class UnpinnedTabArea : Control
    {
        private UltraDockManager owner;
        private ToolStrip strip;

        public UltraDockManager Owner
        {
            get { return owner; }
            set
            {
                owner = value;
                if (owner != null)
                    owner.RegisterUnpinnedTabArea(this);
            }
        }

        /// <summary>Shows a tab for each pane; the area is hidden when there is none.</summary>
        internal void ShowPanes(List<DockableControlPane> panes)
        {
            if (strip != null)
            {
                Controls.Remove(strip);
                strip.Dispose();
                strip = null;
            }
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            if (panes.Count == 0)
            {
                if (vertical) Width = 0; else Height = 0;
                return;
            }
            strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
            if (vertical)
            {
                strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                strip.TextDirection = ToolStripTextDirection.Vertical90;
            }
            foreach (DockableControlPane pane in panes)
            {
                DockableControlPane current = pane;
                ToolStripButton button = new ToolStripButton(pane.Text);
                button.Click += delegate { owner.FlyOut(current); };
                strip.Items.Add(button);
            }
            Controls.Add(strip);
            if (vertical) Width = strip.PreferredSize.Width; else Height = strip.PreferredSize.Height;
        }
    }
}
