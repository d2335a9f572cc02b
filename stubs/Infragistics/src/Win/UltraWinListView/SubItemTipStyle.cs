// Stand-in for the Infragistics control library, built on WinForms: whether a sub-item shows its full text in a tip.
namespace Infragistics.Win.UltraWinListView
{
    public enum SubItemTipStyle
    {
        Default,
        Show
    }
}
