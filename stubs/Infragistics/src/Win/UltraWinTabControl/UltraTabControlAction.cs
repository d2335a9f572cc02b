// Stand-in for the Infragistics control library, built on WinForms: the moves a tab control can make on request.
namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlAction
    {
        SelectNextTab,
        SelectPreviousTab,
        SelectNextPage,
        SelectFirstTab,
        SelectLastTab,
        SelectNextTabInGroup,
        SelectNextWizardTab,
        SelectPreviousWizardTab
    }
}
