// Stand-in for the Infragistics control library, built on WinForms: the caption button of a pane that was clicked.
namespace Infragistics.Win.UltraWinDock
{
    public class PaneButtonEventArgs : PaneEventArgs
    {
        public PaneButtonEventArgs(DockableControlPane pane, string button) : base(pane) { Button = button; }

        /// <summary>"Pin" or "Close".</summary>
        public string Button { get; }
    }
}
