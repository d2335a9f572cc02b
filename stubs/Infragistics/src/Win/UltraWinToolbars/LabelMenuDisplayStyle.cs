// Stand-in for the Infragistics control library, built on WinForms: how label tools look in a menu.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum LabelMenuDisplayStyle
    {
        Default,
        Header
    }
}
