// Stand-in for the Infragistics control library, built on WinForms: the moves a list view can make on request.
namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewAction
    {
        First,
        FirstItem,
        Last,
        LastItem,
        NextPage,
        ActiveItemPageUp
    }
}
