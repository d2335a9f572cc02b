// Stand-in for the Infragistics control library, built on WinForms: where a tab is moved among the tab groups.
namespace Infragistics.Win.UltraWinTabbedMdi
{
    public enum MdiTabGroupPosition
    {
        First,
        Last,
        Previous,
        Next
    }
}
