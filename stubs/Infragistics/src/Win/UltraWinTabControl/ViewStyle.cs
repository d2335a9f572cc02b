// Stand-in for the Infragistics control library, built on WinForms: the drawing style of a tab control.
namespace Infragistics.Win.UltraWinTabControl
{
    public enum ViewStyle
    {
        Default,
        Office2003
    }
}
