// Stand-in for the Infragistics control library, built on WinForms: how the keyboard moves between tabs.
namespace Infragistics.Win.UltraWinTabControl
{
    public enum NavigationStyle
    {
        Default,
        Hidden
    }
}
