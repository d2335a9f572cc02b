// Stand-in for the Infragistics control library, built on WinForms: the handler of tool events.
namespace Infragistics.Win.UltraWinToolbars
{
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);
}
