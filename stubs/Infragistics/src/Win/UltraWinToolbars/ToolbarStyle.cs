// Stand-in for the Infragistics control library, built on WinForms: the look of the toolbars.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolbarStyle
    {
        Default,
        Office2003,
        Office2007,
        Office2013,
        WindowsXP,
        WindowsXPCommand
    }
}
