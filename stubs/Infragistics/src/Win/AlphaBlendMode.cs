// Stand-in for the Infragistics control library, built on WinForms: how alpha levels are drawn.
namespace Infragistics.Win
{
    public enum AlphaBlendMode
    {
        Default,
        Standard
    }
}
