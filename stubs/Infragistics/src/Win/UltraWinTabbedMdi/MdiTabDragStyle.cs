// Stand-in for the Infragistics control library, built on WinForms: where a tab may be dragged.
namespace Infragistics.Win.UltraWinTabbedMdi
{
    public enum MdiTabDragStyle
    {
        None,
        WithinAndAcrossTabGroups
    }
}
