// Stand-in for the Infragistics control library, built on WinForms: how a tree's columns fill its width.
namespace Infragistics.Win.UltraWinTree
{
    public enum AutoFitColumns
    {
        None,
        ResizeAllColumns
    }
}
