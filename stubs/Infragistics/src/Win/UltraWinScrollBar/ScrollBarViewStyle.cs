// Stand-in for the Infragistics control library, built on WinForms: the drawing style of scroll bars.
namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarViewStyle
    {
        Default,
        Office2007,
        Office2010
    }
}
