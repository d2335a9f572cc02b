// Stand-in for the Infragistics control library, built on WinForms: the settings of the ribbon's groups.
namespace Infragistics.Win.UltraWinToolbars
{
    public class RibbonGroupSettings
    {
        public DefaultableBoolean CanCollapse { get; set; }

        public Appearance Appearance { get; set; }

        public Appearance CaptionAppearance { get; set; }

        public Appearance ToolAppearance { get; set; }

        public Appearance HotTrackGroupAppearance { get; set; }

        public Appearance HotTrackCaptionAppearance { get; set; }
    }
}
