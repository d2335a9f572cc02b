// Stand-in for the Infragistics control library, built on WinForms: where a group box shows its caption.
namespace Infragistics.Win.Misc
{
    public enum GroupBoxHeaderPosition
    {
        Default,
        TopOnBorder,
        RightOnBorder
    }
}
