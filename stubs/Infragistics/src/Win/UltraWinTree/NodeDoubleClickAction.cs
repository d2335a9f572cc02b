// Stand-in for the Infragistics control library, built on WinForms: what a double click on a node does.
namespace Infragistics.Win.UltraWinTree
{
    public enum NodeDoubleClickAction
    {
        Default,
        ToggleExpansion
    }
}
