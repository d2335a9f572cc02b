// Stand-in for the Infragistics control library, built on WinForms: a group of MDI tabs. Groups are kept side by side at one level; the tab strip shows them one after another.
namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class MdiTabGroup
    {
        internal MdiTabGroup(UltraTabbedMdiManager manager) { Manager = manager; }

        public UltraTabbedMdiManager Manager { get; }

        public MdiTabsCollection Tabs { get; } = new MdiTabsCollection();

        /// <summary>The groups inside this one: none, as groups are not nested here.</summary>
        public MdiTabGroupsCollection TabGroups { get; } = new MdiTabGroupsCollection();

        public bool HasTabGroups { get { return TabGroups.Count > 0; } }

        public MdiTabGroup Parent { get { return null; } }

        public int Index { get { return Manager.TabGroups.IndexOf(this); } }

        /// <summary>The tab of the group shown last.</summary>
        public MdiTab SelectedTab { get; internal set; }

        public MdiTabGroupSettingsResolved SettingsResolved { get; } = new MdiTabGroupSettingsResolved();
    }
}
