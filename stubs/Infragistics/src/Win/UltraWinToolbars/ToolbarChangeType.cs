// Stand-in for the Infragistics control library, built on WinForms: how a toolbar was changed.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolbarChangeType
    {
        ToolbarShown,
        ToolbarClosed
    }
}
