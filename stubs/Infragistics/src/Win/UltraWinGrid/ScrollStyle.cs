// Stand-in for the Infragistics control library, built on WinForms: how a grid scrolls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ScrollStyle
    {
        Default,
        Immediate
    }
}
