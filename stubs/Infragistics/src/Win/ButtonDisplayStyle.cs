// Stand-in for the Infragistics control library, built on WinForms: when an editor's buttons are shown.
namespace Infragistics.Win
{
    public enum ButtonDisplayStyle
    {
        Always,
        Never
    }
}
