// Stand-in for the Infragistics control library, built on WinForms: switches a tree's events off and on.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTree
{
    public class TreeEventManager
    {
        private readonly HashSet<TreeEventIds> disabled = new HashSet<TreeEventIds>();

        public bool IsEnabled(TreeEventIds id) { return !disabled.Contains(id); }

        public void SetEnabled(TreeEventIds id, bool enabled)
        {
            if (enabled)
                disabled.Remove(id);
            else
                disabled.Add(id);
        }
    }
}
