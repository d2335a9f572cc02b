// Stand-in for the Infragistics control library, built on WinForms: the size of the tools in a ribbon group.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum RibbonToolSize
    {
        Default,
        Large
    }
}
