// Stand-in for the Infragistics control library, built on WinForms: whether tool tip text is plain or formatted.
namespace Infragistics.Win
{
    public enum ToolTipTextStyle
    {
        Default,
        Formatted
    }
}
