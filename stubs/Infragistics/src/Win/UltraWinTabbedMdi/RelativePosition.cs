// Stand-in for the Infragistics control library, built on WinForms: on which side of a tab group a new group is made.
namespace Infragistics.Win.UltraWinTabbedMdi
{
    public enum RelativePosition
    {
        Before,
        After
    }
}
