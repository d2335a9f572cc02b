// Stand-in for the Infragistics control library, built on WinForms: the tab groups of the manager (or of a group, which here never holds groups).
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class MdiTabGroupsCollection : IEnumerable<MdiTabGroup>, IEnumerable
    {
        internal readonly List<MdiTabGroup> List = new List<MdiTabGroup>();

        public int Count { get { return List.Count; } }

        public MdiTabGroup this[int index] { get { return List[index]; } }

        public int IndexOf(MdiTabGroup group) { return List.IndexOf(group); }

        public IEnumerator<MdiTabGroup> GetEnumerator() { return List.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
    }
}
