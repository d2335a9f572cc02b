// Stand-in for the Infragistics control library, built on WinForms: the look of the MDI tabs.
namespace Infragistics.Win.UltraWinTabbedMdi
{
    public enum ViewStyle
    {
        Default,
        Office2007
    }
}
