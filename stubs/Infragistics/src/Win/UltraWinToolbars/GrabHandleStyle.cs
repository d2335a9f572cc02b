// Stand-in for the Infragistics control library, built on WinForms: the grip a toolbar is dragged by.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum GrabHandleStyle
    {
        Default,
        None,
        Edge
    }
}
