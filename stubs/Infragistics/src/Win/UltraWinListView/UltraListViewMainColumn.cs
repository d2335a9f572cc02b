// Stand-in for the Infragistics control library, built on WinForms: the column of a list view that shows the items' values.
namespace Infragistics.Win.UltraWinListView
{
    public class UltraListViewMainColumn : UltraListViewColumnBase
    {
    }
}
