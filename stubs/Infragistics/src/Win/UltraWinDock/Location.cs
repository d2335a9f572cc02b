// Stand-in for the Infragistics control library, built on WinForms: where the tabs of a group of panes are shown.
namespace Infragistics.Win.UltraWinDock
{
    public enum Location
    {
        Default,
        Bottom
    }
}
