// Stand-in for the Infragistics control library, built on WinForms: how tabs are laid out in their row.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabLayoutStyle
    {
        Default,
        SingleRowSizeToFit,
        SingleRowAutoSize,
        SingleRowFixed,
        ScrollingAndDropdown
    }
}
