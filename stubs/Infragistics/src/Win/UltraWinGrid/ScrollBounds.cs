// Stand-in for the Infragistics control library, built on WinForms: how far a grid scrolls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ScrollBounds
    {
        Default,
        ScrollToFill
    }
}
