// Stand-in for the Infragistics control library, built on WinForms: the window of a docking area that holds one pane's control.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public class DockableWindow : Control
    {
        internal DockableWindow(DockableControlPane pane)
        {
            Dock = DockStyle.Fill;
            pane.Control.Dock = DockStyle.Fill;
            Controls.Add(pane.Control);
        }
    }
}
