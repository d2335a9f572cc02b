// Stand-in for the Infragistics control library, built on WinForms: the control a dock manager's unpinned panes fly out into; here they fly out in their own docking area.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public class AutoHideControl : Control
    {
        public UltraDockManager Owner { get; set; }
    }
}
