// Stand-in for the Infragistics control library, built on WinForms: the tabs of a tab control, by index or key.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTabsCollection : IEnumerable<UltraTab>, IEnumerable
    {
        private readonly List<UltraTab> list = new List<UltraTab>();
        private readonly UltraTabControl owner;

        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }

        public UltraTab this[int index] { get { return list[index]; } }

        public UltraTab this[string key]
        {
            get
            {
                foreach (UltraTab tab in list)
                    if (tab.Key == key)
                        return tab;
                throw new ArgumentException("No tab has the key '" + key + "'.");
            }
        }

        public UltraTab Add(string key, string text)
        {
            UltraTab tab = new UltraTab(key);
            tab.Text = text;
            if (tab.TabPage == null)
            {
                UltraTabPageControl page = new UltraTabPageControl();
                owner.Controls.Add(page);
                tab.TabPage = page;
            }
            return Add(tab);
        }

        public UltraTab Add(UltraTab tab)
        {
            tab.TabControl = owner;
            // Keys are not checked here, so two tabs may share one and the key indexer returns the
            // first; Infragistics rejects a duplicate key.
            list.Add(tab);
            owner.SyncPages();
            return tab;
        }

        public void AddRange(UltraTab[] range)
        {
            foreach (UltraTab tab in range)
            {
                tab.TabControl = owner;
                list.Add(tab);
            }
            owner.SyncPages();
        }

        public void Remove(UltraTab tab)
        {
            if (list.Remove(tab))
                owner.SyncPages();
        }

        public bool Exists(string key)
        {
            foreach (UltraTab tab in list)
                if (tab.Key == key)
                    return true;
            return false;
        }

        public int IndexOf(UltraTab tab) { return list.IndexOf(tab); }

        public IEnumerator<UltraTab> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }

        internal List<UltraTab> VisibleTabs() { return list.FindAll(delegate (UltraTab tab) { return tab.Visible; }); }
    }
}
