// Stand-in for the Infragistics control library, built on WinForms: the tabs of the ribbon.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    public class RibbonTabsCollection : IEnumerable<RibbonTab>, IEnumerable
    {
        private readonly List<RibbonTab> tabs = new List<RibbonTab>();
        private readonly Ribbon ribbon;

        internal RibbonTabsCollection(Ribbon ribbon) { this.ribbon = ribbon; }

        /// <summary>The tab of the key, or null.</summary>
        public RibbonTab this[string key]
        {
            // A key that is not in the tabs gives null in this stub, unlike Infragistics, whose
            // keyed collections throw on an unknown key.
            get
            {
                foreach (RibbonTab tab in tabs)
                    if (tab.Key == key)
                        return tab;
                return null;
            }
        }

        public bool Exists(string key) { return this[key] != null; }

        public RibbonTab Add(RibbonTab tab) { return Insert(tabs.Count, tab); }

        public RibbonTab Insert(int index, RibbonTab tab)
        {
            tab.Ribbon = ribbon;
            tabs.Insert(System.Math.Min(System.Math.Max(index, 0), tabs.Count), tab);
            ribbon.Manager.Invalidate();
            return tab;
        }

        public void AddRange(RibbonTab[] range)
        {
            foreach (RibbonTab tab in range)
            {
                tab.Ribbon = ribbon;
                tabs.Add(tab);
            }
            ribbon.Manager.Invalidate();
        }

        public void Remove(RibbonTab tab)
        {
            if (!tabs.Remove(tab))
                return;
            if (ribbon.SelectedTab == tab)
                ribbon.SelectedTab = null;
            ribbon.Manager.Invalidate();
        }

        public void Remove(string key)
        {
            RibbonTab tab = this[key];
            if (tab != null)
                Remove(tab);
        }

        public int IndexOf(RibbonTab tab) { return tabs.IndexOf(tab); }

        public IEnumerator<RibbonTab> GetEnumerator() { return tabs.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return tabs.GetEnumerator(); }
    }
}
