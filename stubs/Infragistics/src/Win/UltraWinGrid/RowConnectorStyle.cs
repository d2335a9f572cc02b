// Stand-in for the Infragistics control library, built on WinForms: the lines between the rows of bands.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RowConnectorStyle
    {
        Default,
        Dashed
    }
}
