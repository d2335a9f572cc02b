// Stand-in for the Infragistics control library, built on WinForms: when an editor shows scroll bars.
namespace Infragistics.Win
{
    public enum ScrollBarDisplayStyle
    {
        Default,
        Never
    }
}
