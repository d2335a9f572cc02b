// Stand-in for the Infragistics control library, built on WinForms: when a tab shows its close button.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonVisibility
    {
        Default,
        Never,
        WhenSelected
    }
}
