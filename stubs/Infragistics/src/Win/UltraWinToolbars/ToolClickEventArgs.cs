// Stand-in for the Infragistics control library, built on WinForms: the tool that was clicked and, for a list tool, the item picked.
namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool, ListToolItem listToolItem) : base(tool) { ListToolItem = listToolItem; }

        public ListToolItem ListToolItem { get; }
    }
}
