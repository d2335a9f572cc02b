// Stand-in for the Infragistics control library, built on WinForms: how a toolbar lays out its tools.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolOrientation
    {
        Default,
        Horizontal
    }
}
