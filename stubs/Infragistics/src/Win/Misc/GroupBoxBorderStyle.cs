// Stand-in for the Infragistics control library, built on WinForms: the border of a group box.
namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle
    {
        Default,
        None,
        Etched,
        IntegralRaised,
        RectangularSolid,
        Rounded3,
        Rounded4,
        WindowsXP
    }
}
