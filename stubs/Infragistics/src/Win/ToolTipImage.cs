// Stand-in for the Infragistics control library, built on WinForms: the icon of a tool tip.
namespace Infragistics.Win
{
    public enum ToolTipImage
    {
        Default,
        Custom
    }
}
