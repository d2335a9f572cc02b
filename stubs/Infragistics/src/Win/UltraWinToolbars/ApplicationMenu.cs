// Stand-in for the Infragistics control library, built on WinForms: the menu behind the ribbon's file button: a left and a right column of tools and a footer.
namespace Infragistics.Win.UltraWinToolbars
{
    public class ApplicationMenu
    {
        internal ApplicationMenu(Ribbon ribbon)
        {
            ToolAreaLeft = new ApplicationMenuArea(ribbon);
            ToolAreaRight = new ApplicationMenuArea(ribbon);
            FooterToolbar = new RibbonToolbar(ribbon, "FooterToolbar");
        }

        public ApplicationMenuArea ToolAreaLeft { get; }

        public ApplicationMenuArea ToolAreaRight { get; }

        public RibbonToolbar FooterToolbar { get; }

        internal bool HasTools
        {
            get { return ToolAreaLeft.Tools.Count + ToolAreaRight.Tools.Count + FooterToolbar.Tools.Count > 0; }
        }
    }
}
