// Stand-in for the Infragistics control library, built on WinForms: the handler of ToolClick.
namespace Infragistics.Win.UltraWinToolbars
{
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
}
