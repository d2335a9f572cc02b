// Stand-in for the Infragistics control library, built on WinForms: when a cell shows its button.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ButtonDisplayStyle
    {
        Default,
        AlwaysUnlessRowSelected
    }
}
