// Stand-in for the Infragistics control library, built on WinForms: a tool about to drop down; the handler may cancel.
namespace Infragistics.Win.UltraWinToolbars
{
    public class BeforeToolDropdownEventArgs : CancelableToolEventArgs
    {
        public BeforeToolDropdownEventArgs(ToolBase tool) : base(tool) { }
    }
}
