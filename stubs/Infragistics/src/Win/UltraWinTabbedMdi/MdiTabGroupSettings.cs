// Stand-in for the Infragistics control library, built on WinForms: how the tab groups show their tabs.
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class MdiTabGroupSettings
    {
        public TabCloseButtonLocation CloseButtonLocation { get; set; }

        public Appearance TabAreaAppearance { get; set; }

        public UIElementButtonStyle TabButtonStyle { get; set; }

        public TabStyle TabStyle { get; set; }
    }
}
