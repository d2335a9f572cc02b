// Stand-in for the Infragistics control library, built on WinForms: the handler of AfterToolCloseup.
namespace Infragistics.Win.UltraWinToolbars
{
    public delegate void ToolDropdownEventHandler(object sender, ToolDropdownEventArgs e);
}
