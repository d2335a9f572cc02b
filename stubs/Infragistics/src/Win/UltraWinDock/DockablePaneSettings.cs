// Stand-in for the Infragistics control library, built on WinForms: what the user may do with a pane, for one pane or as the manager's default.
namespace Infragistics.Win.UltraWinDock
{
    /// <summary>
    /// Stores a pane's permissions and looks; only setting AllowPin or ShowCaption makes the
    /// manager, when there is one, refresh its docking areas.
    /// </summary>
    public class DockablePaneSettings
    {
        private readonly UltraDockManager manager;
        private DefaultableBoolean showCaption, allowPin;

        internal DockablePaneSettings(UltraDockManager manager) { this.manager = manager; }

        public DefaultableBoolean AllowClose { get; set; }

        public DefaultableBoolean AllowDockBottom { get; set; }

        public DefaultableBoolean AllowDockLeft { get; set; }

        public DefaultableBoolean AllowDockRight { get; set; }

        public DefaultableBoolean AllowDockTop { get; set; }

        public DefaultableBoolean AllowDragging { get; set; }

        public DefaultableBoolean AllowFloating { get; set; }

        public DefaultableBoolean AllowResize { get; set; }

        public DefaultableBoolean AllowPin { get { return allowPin; } set { allowPin = value; Changed(); } }

        public DefaultableBoolean ShowCaption { get { return showCaption; } set { showCaption = value; Changed(); } }

        public PaneDoubleClickAction DoubleClickAction { get; set; }

        public int TabWidth { get; set; }

        private void Changed()
        {
            if (manager != null)
                manager.RefreshAreas();
        }
    }
}
