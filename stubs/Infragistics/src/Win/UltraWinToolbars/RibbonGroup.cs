// Stand-in for the Infragistics control library, built on WinForms: a group of tools on a ribbon tab.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public class RibbonGroup : KeyedSubObjectBase
    {
        private readonly ToolsCollection tools;
        private string caption;
        private bool visible = true;

        public RibbonGroup(string key) : base(key)
        {
            tools = new ToolsCollection(this, () => Manager, false);
        }

        internal RibbonTab Tab { get; set; }

        internal UltraToolbarsManager Manager { get { return Tab != null ? Tab.Manager : null; } }

        public ToolsCollection Tools { get { return tools; } }

        public string Caption { get { return caption ?? Key; } set { caption = value; Changed(); } }

        public bool Visible { get { return visible; } set { visible = value; Changed(); } }

        public RibbonGroupToolLayoutDirection LayoutDirection { get; set; }

        public RibbonToolSize PreferredToolSize { get; set; }

        private void Changed()
        {
            if (Manager != null)
                Manager.Invalidate();
        }
    }
}
