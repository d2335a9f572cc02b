// Stand-in for the Infragistics control library, built on WinForms: whether the tree hides the plus signs of its nodes.
namespace Infragistics.Win.UltraWinTree
{
    public enum HideExpansionIndicators
    {
        None,
        All
    }
}
