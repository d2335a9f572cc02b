// Stand-in for the Infragistics control library, built on WinForms: what the ribbon's file button opens.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum FileMenuStyle
    {
        Default,
        ApplicationMenu
    }
}
