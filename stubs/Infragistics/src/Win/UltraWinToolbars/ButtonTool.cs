// Stand-in for the Infragistics control library, built on WinForms: a button tool; a click raises the manager's ToolClick with the tool.
namespace Infragistics.Win.UltraWinToolbars
{
    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }
}
