// Stand-in for the Infragistics control library, built on WinForms: where a toolbar is docked in its container.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition
    {
        Top,
        Bottom,
        Left,
        Right
    }
}
