// Stand-in for the Infragistics control library, built on WinForms: the column groups of a band, by index or key.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class GroupsCollection : IEnumerable<UltraGridGroup>, IEnumerable
    {
        private readonly List<UltraGridGroup> list = new List<UltraGridGroup>();

        public UltraGridGroup this[string key]
        {
            get
            {
                foreach (UltraGridGroup group in list)
                    if (group.Key == key)
                        return group;
                throw new ArgumentException("No group has the key '" + key + "'.");
            }
        }

        public void AddRange(UltraGridGroup[] groups) { list.AddRange(groups); }

        public IEnumerator<UltraGridGroup> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
