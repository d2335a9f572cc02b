// Stand-in for the Infragistics control library, built on WinForms: the settings of MDI tabs, for one tab or as the manager's default.
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    /// <summary>
    /// Setting AllowClose, CloseButtonVisibility or DisplayFormIcon makes the owning manager
    /// rebuild its tab strip; setting any of the appearances does not.
    /// </summary>
    public class MdiTabSettings
    {
        private readonly UltraTabbedMdiManager manager;
        private DefaultableBoolean allowClose, displayFormIcon;
        private TabCloseButtonVisibility closeButtonVisibility;

        internal MdiTabSettings(UltraTabbedMdiManager manager) { this.manager = manager; }

        public DefaultableBoolean AllowClose { get { return allowClose; } set { allowClose = value; Changed(); } }

        public TabCloseButtonVisibility CloseButtonVisibility { get { return closeButtonVisibility; } set { closeButtonVisibility = value; Changed(); } }

        public DefaultableBoolean DisplayFormIcon { get { return displayFormIcon; } set { displayFormIcon = value; Changed(); } }

        public Appearance TabAppearance { get; set; }

        public Appearance ActiveTabAppearance { get; set; } = new Appearance();

        public Appearance SelectedTabAppearance { get; set; }

        public Appearance HotTrackTabAppearance { get; set; }

        private void Changed()
        {
            if (manager != null)
                manager.RefreshTabs();
        }
    }
}
