// Stand-in for the Infragistics control library, built on WinForms: the shape of the tabs.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle
    {
        Default,
        VisualStudio,
        ChromeAlt,
        StateButtons
    }
}
