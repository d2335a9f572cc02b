// Stand-in for the Infragistics control library, built on WinForms: whether the cells of a tree column may be edited.
namespace Infragistics.Win.UltraWinTree
{
    public enum AllowCellEdit
    {
        Default,
        Disabled,
        Full
    }
}
