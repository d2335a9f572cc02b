// Stand-in for the Infragistics control library, built on WinForms: the toolbars of a manager.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolbarsCollection : IEnumerable<UltraToolbar>, IEnumerable
    {
        private readonly List<UltraToolbar> toolbars = new List<UltraToolbar>();
        private readonly UltraToolbarsManager manager;

        internal ToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }

        public int Count { get { return toolbars.Count; } }

        public UltraToolbar this[int index] { get { return toolbars[index]; } }

        /// <summary>The toolbar of the key, or null.</summary>
        public UltraToolbar this[string key]
        {
            // A key that is not in the toolbars gives null in this stub, unlike Infragistics,
            // whose keyed collections throw on an unknown key.
            get
            {
                foreach (UltraToolbar toolbar in toolbars)
                    if (toolbar.Key == key)
                        return toolbar;
                return null;
            }
        }

        public bool Exists(string key) { return this[key] != null; }

        public void AddRange(UltraToolbar[] range)
        {
            foreach (UltraToolbar toolbar in range)
            {
                toolbar.Manager = manager;
                toolbars.Add(toolbar);
            }
            manager.Invalidate();
        }

        public void Clear()
        {
            toolbars.Clear();
            manager.Invalidate();
        }

        public ToolbarEnumerator GetEnumerator() { return new ToolbarEnumerator(toolbars); }

        IEnumerator<UltraToolbar> IEnumerable<UltraToolbar>.GetEnumerator() { return GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        /// <summary>Walks the toolbars.</summary>
        public class ToolbarEnumerator : IEnumerator<UltraToolbar>
        {
            private readonly List<UltraToolbar> toolbars;
            private int index = -1;

            internal ToolbarEnumerator(List<UltraToolbar> toolbars) { this.toolbars = toolbars; }

            public UltraToolbar Current { get { return toolbars[index]; } }

            object IEnumerator.Current { get { return Current; } }

            public bool MoveNext() { return ++index < toolbars.Count; }

            public void Reset() { index = -1; }

            public void Dispose() { }
        }
    }
}
