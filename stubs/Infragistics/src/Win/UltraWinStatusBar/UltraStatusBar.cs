// Stand-in for the Infragistics control library, built on WinForms: a status bar of panels, on a WinForms StatusStrip.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public class UltraStatusBar : StatusStrip
    {
        public UltraStatusBar()
        {
            Panels = new UltraStatusPanelsCollection(this);
        }

        public UltraStatusPanelsCollection Panels { get; }

        internal void ShowPanels()
        {
            Items.Clear();
            foreach (UltraStatusPanel panel in Panels)
                Items.Add(panel.GetItem());
        }
    }
}
