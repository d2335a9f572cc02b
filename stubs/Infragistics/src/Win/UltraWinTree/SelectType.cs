// Stand-in for the Infragistics control library, built on WinForms: how many nodes may be selected.
namespace Infragistics.Win.UltraWinTree
{
    public enum SelectType
    {
        Default,
        Single
    }
}
