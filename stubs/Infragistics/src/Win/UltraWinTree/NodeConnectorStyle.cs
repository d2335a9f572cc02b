// Stand-in for the Infragistics control library, built on WinForms: the lines between a tree's nodes.
namespace Infragistics.Win.UltraWinTree
{
    public enum NodeConnectorStyle
    {
        Default,
        Dashed,
        Solid
    }
}
