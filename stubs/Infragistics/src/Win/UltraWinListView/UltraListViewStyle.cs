// Stand-in for the Infragistics control library, built on WinForms: the view a list view shows its items in.
namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewStyle
    {
        List,
        Details,
        Icons,
        Tile,
        Thumbnails
    }
}
