// Stand-in for the Infragistics control library, built on WinForms: how a ribbon group lays out its tools.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum RibbonGroupToolLayoutDirection
    {
        Horizontal,
        VerticalFromLeft
    }
}
