// Stand-in for the Infragistics control library, built on WinForms: a tool that dropped down or closed up.
namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolDropdownEventArgs : ToolEventArgs
    {
        public ToolDropdownEventArgs(ToolBase tool) : base(tool) { }
    }
}
