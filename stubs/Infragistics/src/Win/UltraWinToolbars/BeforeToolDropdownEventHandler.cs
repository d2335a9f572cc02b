// Stand-in for the Infragistics control library, built on WinForms: the handler of BeforeToolDropdown.
namespace Infragistics.Win.UltraWinToolbars
{
    public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);
}
