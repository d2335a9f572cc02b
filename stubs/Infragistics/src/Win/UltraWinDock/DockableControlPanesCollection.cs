// Stand-in for the Infragistics control library, built on WinForms: the panes of a dock manager, found by control, key or index.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public class DockableControlPanesCollection : IEnumerable<DockableControlPane>, IEnumerable
    {
        private readonly List<DockableControlPane> panes = new List<DockableControlPane>();

        /// <summary>The pane of the control, or null.</summary>
        public DockableControlPane this[Control control]
        {
            get
            {
                foreach (DockableControlPane pane in panes)
                    if (pane.Control == control)
                        return pane;
                return null;
            }
        }

        internal void Add(DockableControlPane pane) { panes.Add(pane); }

        public IEnumerator<DockableControlPane> GetEnumerator() { return panes.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return panes.GetEnumerator(); }
    }
}
