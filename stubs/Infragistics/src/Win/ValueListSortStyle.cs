// Stand-in for the Infragistics control library, built on WinForms: how a value list is sorted.
namespace Infragistics.Win
{
    public enum ValueListSortStyle
    {
        None,
        AscendingByValue
    }
}
