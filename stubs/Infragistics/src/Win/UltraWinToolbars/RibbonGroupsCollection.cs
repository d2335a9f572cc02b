// Stand-in for the Infragistics control library, built on WinForms: the groups of a ribbon tab.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    public class RibbonGroupsCollection : IEnumerable<RibbonGroup>, IEnumerable
    {
        private readonly List<RibbonGroup> groups = new List<RibbonGroup>();
        private readonly RibbonTab tab;

        internal RibbonGroupsCollection(RibbonTab tab) { this.tab = tab; }

        /// <summary>The group of the key, or null.</summary>
        public RibbonGroup this[string key]
        {
            // A key that no group has gives null in this stub, where the Infragistics keyed
            // collections throw an exception for a key they do not hold.
            get
            {
                foreach (RibbonGroup group in groups)
                    if (group.Key == key)
                        return group;
                return null;
            }
        }

        public bool Exists(string key) { return this[key] != null; }

        public RibbonGroup Add(RibbonGroup group)
        {
            group.Tab = tab;
            groups.Add(group);
            Changed();
            return group;
        }

        public void AddRange(RibbonGroup[] range)
        {
            foreach (RibbonGroup group in range)
            {
                group.Tab = tab;
                groups.Add(group);
            }
            Changed();
        }

        public void Remove(RibbonGroup group)
        {
            if (groups.Remove(group))
                Changed();
        }

        public void Remove(string key)
        {
            RibbonGroup group = this[key];
            if (group != null)
                Remove(group);
        }

        public void Clear()
        {
            groups.Clear();
            Changed();
        }

        public IEnumerator<RibbonGroup> GetEnumerator() { return groups.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return groups.GetEnumerator(); }

        private void Changed()
        {
            if (tab.Manager != null)
                tab.Manager.Invalidate();
        }
    }
}
