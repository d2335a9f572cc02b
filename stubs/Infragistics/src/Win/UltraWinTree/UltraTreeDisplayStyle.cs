// Stand-in for the Infragistics control library, built on WinForms: the drawing style of a tree.
namespace Infragistics.Win.UltraWinTree
{
    public enum UltraTreeDisplayStyle
    {
        Default,
        WindowsVista
    }
}
