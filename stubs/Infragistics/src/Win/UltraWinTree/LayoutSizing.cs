// Stand-in for the Infragistics control library, built on WinForms: whether a column part may be resized.
namespace Infragistics.Win.UltraWinTree
{
    public enum LayoutSizing
    {
        Default,
        None
    }
}
