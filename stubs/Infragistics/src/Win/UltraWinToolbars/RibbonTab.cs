// Stand-in for the Infragistics control library, built on WinForms: a tab of the ribbon, holding groups of tools.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public class RibbonTab : KeyedSubObjectBase
    {
        private string caption;
        private bool visible = true;

        public RibbonTab(string key) : base(key)
        {
            Groups = new RibbonGroupsCollection(this);
        }

        internal Ribbon Ribbon { get; set; }

        internal UltraToolbarsManager Manager { get { return Ribbon != null ? Ribbon.Manager : null; } }

        public RibbonGroupsCollection Groups { get; }

        public RibbonTabSettings Settings { get; } = new RibbonTabSettings { Appearance = new Appearance() };

        public string Caption { get { return caption ?? Key; } set { caption = value; Changed(); } }

        public bool Visible { get { return visible; } set { visible = value; Changed(); } }

        /// <summary>The position of the tab in the ribbon's Tabs.</summary>
        public int Index { get { return Ribbon != null ? Ribbon.Tabs.IndexOf(this) : -1; } }

        private void Changed()
        {
            if (Manager != null)
                Manager.Invalidate();
        }
    }
}
