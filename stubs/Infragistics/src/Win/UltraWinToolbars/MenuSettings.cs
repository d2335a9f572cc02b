// Stand-in for the Infragistics control library, built on WinForms: the settings of menus.
namespace Infragistics.Win.UltraWinToolbars
{
    public class MenuSettings
    {
        public Appearance IconAreaAppearance { get; set; }

        public Appearance IconAreaExpandedAppearance { get; set; }

        public LabelMenuDisplayStyle LabelDisplayStyle { get; set; }

        public DefaultableBoolean ShowIconArea { get; set; }
    }
}
