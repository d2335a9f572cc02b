// Stand-in for the Infragistics control library, built on WinForms: where a tab shows its close button.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonLocation
    {
        None,
        Tab
    }
}
