// Stand-in for the Infragistics control library, built on WinForms: the settings of one toolbar, or of all the toolbars of a manager.
namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }

        public DefaultableBoolean AllowDockTop { get; set; }

        public DefaultableBoolean AllowDockBottom { get; set; }

        public DefaultableBoolean AllowDockLeft { get; set; }

        public DefaultableBoolean AllowDockRight { get; set; }

        public DefaultableBoolean AllowFloating { get; set; }

        public DefaultableBoolean AllowHiding { get; set; }

        public DefaultableBoolean FillEntireRow { get; set; }

        public DefaultableBoolean UseLargeImages { get; set; }

        public GrabHandleStyle GrabHandleStyle { get; set; }

        public ToolOrientation ToolOrientation { get; set; }

        public UIElementBorderStyle BorderStyleDocked { get; set; }

        public int ToolSpacing { get; set; }

        public int PaddingRight { get; set; }

        public Appearance Appearance { get; set; }

        public Appearance ToolAppearance { get; set; }

        public Appearance HotTrackAppearance { get; set; }

        public Appearance PressedAppearance { get; set; }

        public Appearance TopAreaAppearance { get; set; }

        public Appearance BottomAreaAppearance { get; set; }

        /// <summary>Puts every setting back to its default.</summary>
        public void Reset()
        {
            AllowCustomize = AllowDockTop = AllowDockBottom = AllowDockLeft = AllowDockRight = DefaultableBoolean.Default;
            AllowFloating = AllowHiding = FillEntireRow = UseLargeImages = DefaultableBoolean.Default;
            GrabHandleStyle = GrabHandleStyle.Default;
            ToolOrientation = ToolOrientation.Default;
            BorderStyleDocked = UIElementBorderStyle.Default;
            ToolSpacing = PaddingRight = 0;
            Appearance = ToolAppearance = HotTrackAppearance = PressedAppearance = TopAreaAppearance = BottomAreaAppearance = null;
        }
    }
}
