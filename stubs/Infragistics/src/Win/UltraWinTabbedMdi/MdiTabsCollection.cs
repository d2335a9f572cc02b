// Stand-in for the Infragistics control library, built on WinForms: the tabs of a tab group.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class MdiTabsCollection : IEnumerable<MdiTab>, IEnumerable
    {
        internal readonly List<MdiTab> List = new List<MdiTab>();

        public int Count { get { return List.Count; } }

        public MdiTab this[int index] { get { return List[index]; } }

        public IEnumerator<MdiTab> GetEnumerator() { return List.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
    }
}
