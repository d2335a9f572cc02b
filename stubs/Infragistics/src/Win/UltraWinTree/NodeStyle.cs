// Stand-in for the Infragistics control library, built on WinForms: how a node is drawn: plain, or with a check box.
namespace Infragistics.Win.UltraWinTree
{
    public enum NodeStyle
    {
        Default,
        Standard,
        CheckBoxTriState
    }
}
