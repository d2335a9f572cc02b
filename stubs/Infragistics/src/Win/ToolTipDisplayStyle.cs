// Stand-in for the Infragistics control library, built on WinForms: the look of tool tips.
namespace Infragistics.Win
{
    public enum ToolTipDisplayStyle
    {
        Default,
        Standard,
        BalloonTip,
        Office2007
    }
}
