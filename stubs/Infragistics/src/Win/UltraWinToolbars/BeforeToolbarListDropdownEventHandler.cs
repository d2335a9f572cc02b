// Stand-in for the Infragistics control library, built on WinForms: the handler of BeforeToolbarListDropdown.
namespace Infragistics.Win.UltraWinToolbars
{
    public delegate void BeforeToolbarListDropdownEventHandler(object sender, BeforeToolbarListDropdownEventArgs e);
}
