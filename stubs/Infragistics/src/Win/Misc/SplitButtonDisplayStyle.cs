// Stand-in for the Infragistics control library, built on WinForms: whether a drop-down button is split into a button and an arrow.
namespace Infragistics.Win.Misc
{
    public enum SplitButtonDisplayStyle
    {
        Default,
        Button
    }
}
