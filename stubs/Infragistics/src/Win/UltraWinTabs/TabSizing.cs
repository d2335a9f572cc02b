// Stand-in for the Infragistics control library, built on WinForms: how a tab's size is found.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabSizing
    {
        Default,
        AutoSize
    }
}
