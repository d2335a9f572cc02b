// Stand-in for the Infragistics control library, built on WinForms: when a node shows its plus sign.
namespace Infragistics.Win.UltraWinTree
{
    public enum ShowExpansionIndicator
    {
        Default,
        Always,
        Never,
        CheckOnExpand
    }
}
