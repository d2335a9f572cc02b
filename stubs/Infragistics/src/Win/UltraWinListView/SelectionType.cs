// Stand-in for the Infragistics control library, built on WinForms: how many items may be selected.
namespace Infragistics.Win.UltraWinListView
{
    public enum SelectionType
    {
        Default,
        None,
        Single,
        Extended
    }
}
