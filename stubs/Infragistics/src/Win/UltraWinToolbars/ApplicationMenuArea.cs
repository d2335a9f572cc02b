// Stand-in for the Infragistics control library, built on WinForms: one column of the application menu.
namespace Infragistics.Win.UltraWinToolbars
{
    public class ApplicationMenuArea
    {
        private readonly ToolsCollection tools;

        internal ApplicationMenuArea(Ribbon ribbon)
        {
            tools = new ToolsCollection(this, () => ribbon.Manager, false);
        }

        public ToolsCollection Tools { get { return tools; } }

        public ToolsCollection NonInheritedTools { get { return tools; } }

        public int MinWidth { get; set; }

        public int MaxWidth { get; set; }

        public MenuSettings Settings { get; } = new MenuSettings();
    }
}
