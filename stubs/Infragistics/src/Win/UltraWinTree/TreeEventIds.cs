// Stand-in for the Infragistics control library, built on WinForms: the tree events that can be switched off.
namespace Infragistics.Win.UltraWinTree
{
    public enum TreeEventIds
    {
        AfterActivate,
        NodeSelectionChanged
    }
}
