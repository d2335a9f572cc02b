// Stand-in for the Infragistics control library, built on WinForms: how a grid shows its bands.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ViewStyle
    {
        Default,
        SingleBand
    }
}
