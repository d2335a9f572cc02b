// Stand-in for the Infragistics control library, built on WinForms: the look of a tab control; a wizard shows no tab headers.
namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle
    {
        Default,
        Wizard,
        VisualStudio,
        VisualStudio2005,
        Dock,
        Outlook,
        PropertyPage2003,
        WindowsVista
    }
}
