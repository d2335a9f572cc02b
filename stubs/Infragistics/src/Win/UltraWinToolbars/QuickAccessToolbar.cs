// Stand-in for the Infragistics control library, built on WinForms: the ribbon's quick access toolbar, shown in the tab row, with the tools of its context menu.
namespace Infragistics.Win.UltraWinToolbars
{
    public class QuickAccessToolbar : RibbonToolbar
    {
        private bool visible = true;

        internal QuickAccessToolbar(Ribbon ribbon) : base(ribbon, "QuickAccessToolbar")
        {
            ContextMenuTools = new ToolsCollection(this, () => ribbon.Manager, false);
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Ribbon.Manager.Invalidate();
            }
        }

        /// <summary>The tools offered by the context menu of the tab row.</summary>
        public ToolsCollection ContextMenuTools { get; }
    }
}
