// Stand-in for the Infragistics control library, built on WinForms: how a tree lays out its nodes and cells.
namespace Infragistics.Win.UltraWinTree
{
    public enum ViewStyle
    {
        Default,
        Standard,
        OutlookExpress,
        Grid
    }
}
