// Stand-in for the Infragistics control library, built on WinForms: a text tool whose editing ended.
namespace Infragistics.Win.UltraWinToolbars
{
    public class AfterToolExitEditModeEventArgs : ToolEventArgs
    {
        public AfterToolExitEditModeEventArgs(ToolBase tool) : base(tool) { }
    }
}
