// Stand-in for the Infragistics control library, built on WinForms: the settings of the ribbon's tabs.
namespace Infragistics.Win.UltraWinToolbars
{
    public class RibbonTabSettings
    {
        public Appearance Appearance { get; set; }

        public Appearance ClientAreaAppearance { get; set; }

        public Appearance TabItemAppearance { get; set; }

        public Appearance SelectedAppearance { get; set; }

        public Appearance SelectedTabItemAppearance { get; set; }
    }
}
