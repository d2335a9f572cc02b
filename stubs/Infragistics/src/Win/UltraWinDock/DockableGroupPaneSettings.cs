// Stand-in for the Infragistics control library, built on WinForms: how a group of panes shows its tabs.
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinDock
{
    public class DockableGroupPaneSettings
    {
        public Appearance TabAreaAppearance { get; set; }

        public Location TabLocation { get; set; }

        public TabSizing TabSizing { get; set; }

        public TabStyle TabStyle { get; set; }
    }
}
