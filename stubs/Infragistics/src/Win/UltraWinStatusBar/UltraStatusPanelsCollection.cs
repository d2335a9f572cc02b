// Stand-in for the Infragistics control library, built on WinForms: the panels of a status bar.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinStatusBar
{
    public class UltraStatusPanelsCollection : IEnumerable<UltraStatusPanel>, IEnumerable
    {
        private readonly List<UltraStatusPanel> panels = new List<UltraStatusPanel>();
        private readonly UltraStatusBar owner;

        internal UltraStatusPanelsCollection(UltraStatusBar owner) { this.owner = owner; }

        /// <summary>
        /// Only an index is taken here, whereas Infragistics also finds a panel by its key.
        /// </summary>
        public UltraStatusPanel this[int index] { get { return panels[index]; } }

        public void AddRange(UltraStatusPanel[] range)
        {
            panels.AddRange(range);
            owner.ShowPanels();
        }

        public IEnumerator<UltraStatusPanel> GetEnumerator() { return panels.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return panels.GetEnumerator(); }
    }
}
