// Stand-in for the Infragistics control library, built on WinForms: a bar of tools: a docked toolbar or a toolbar of the ribbon.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public abstract class UltraToolbarBase : KeyedSubObjectBase
    {
        private readonly ToolsCollection tools;

        protected UltraToolbarBase(string key) : base(key)
        {
            tools = new ToolsCollection(this, () => Manager, false);
        }

        internal UltraToolbarsManager Manager { get; set; }

        public ToolsCollection Tools { get { return tools; } }

        /// <summary>The tools placed on this bar (the same tools as Tools here, where toolbars are not merged).</summary>
        public ToolsCollection NonInheritedTools { get { return tools; } }

        public ToolbarSettings Settings { get; } = new ToolbarSettings();
    }
}
