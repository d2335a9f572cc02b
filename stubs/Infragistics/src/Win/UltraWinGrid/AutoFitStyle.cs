// Stand-in for the Infragistics control library, built on WinForms: how columns fill a grid's width.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle
    {
        None,
        ExtendLastColumn
    }
}
