// Stand-in for the Infragistics control library, built on WinForms: the ribbon of a toolbars manager: a row of tab buttons (with the file menu, the quick access toolbar and the
// tab row's own tools) over a tool strip with the groups of the selected tab.
namespace Infragistics.Win.UltraWinToolbars
{
    public class Ribbon
    {
        private bool visible;
        private RibbonTab selectedTab;

        internal Ribbon(UltraToolbarsManager manager)
        {
            Manager = manager;
            Tabs = new RibbonTabsCollection(this);
            ApplicationMenu = new ApplicationMenu(this);
            QuickAccessToolbar = new QuickAccessToolbar(this);
            TabItemToolbar = new RibbonToolbar(this, "TabItemToolbar");
        }

        internal UltraToolbarsManager Manager { get; }

        public RibbonTabsCollection Tabs { get; }

        public RibbonTabsCollection NonInheritedRibbonTabs { get { return Tabs; } }

        public ApplicationMenu ApplicationMenu { get; }

        public QuickAccessToolbar QuickAccessToolbar { get; }

        public RibbonToolbar TabItemToolbar { get; }

        public RibbonGroupSettings GroupSettings { get; } = new RibbonGroupSettings();

        public RibbonTabSettings TabSettings { get; } = new RibbonTabSettings();

        public Appearance CaptionAreaAppearance { get; set; }

        public Appearance CaptionAreaActiveAppearance { get; set; }

        public Appearance TabAreaAppearance { get; set; }

        public Appearance FileMenuButtonAppearance { get; set; }

        public FileMenuStyle FileMenuStyle { get; set; }

        public UIElementBorderStyle GroupBorderStyle { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Manager.Invalidate();
            }
        }

        /// <summary>The tab whose groups are shown; the first visible tab when none was chosen.</summary>
        public RibbonTab SelectedTab
        {
            get
            {
                if (selectedTab != null && selectedTab.Visible && Tabs.IndexOf(selectedTab) >= 0)
                    return selectedTab;
                foreach (RibbonTab tab in Tabs)
                    if (tab.Visible)
                        return tab;
                return null;
            }
            set
            {
                selectedTab = value;
                Manager.Invalidate();
            }
        }
    }
}
