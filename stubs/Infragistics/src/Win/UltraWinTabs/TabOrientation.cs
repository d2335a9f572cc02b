// Stand-in for the Infragistics control library, built on WinForms: the side on which the tabs stand.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabOrientation
    {
        Default,
        LeftTop,
        BottomLeft
    }
}
