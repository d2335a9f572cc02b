// Stand-in for the Infragistics control library, built on WinForms: how far a tree scrolls.
namespace Infragistics.Win.UltraWinTree
{
    public enum ScrollBounds
    {
        Default,
        ScrollToFill
    }
}
