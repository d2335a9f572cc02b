// Stand-in for the Infragistics control library, built on WinForms: the handler of ToolbarModified.
namespace Infragistics.Win.UltraWinToolbars
{
    public delegate void ToolbarModifiedEventHandler(object sender, ToolbarModifiedEventArgs e);
}
