// Stand-in for the Infragistics control library, built on WinForms: where the tab key moves from a tree cell.
namespace Infragistics.Win.UltraWinTree
{
    public enum TabNavigation
    {
        NextControl,
        Vertical
    }
}
