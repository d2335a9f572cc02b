// Stand-in for the Infragistics control library, built on WinForms: how many rows may be selected.
namespace Infragistics.Win.UltraWinGrid
{
    public enum SelectType
    {
        Default,
        Single
    }
}
