// Stand-in for the Infragistics control library, built on WinForms: whether a cell may be edited.
namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation
    {
        AllowEdit,
        NoEdit,
        Disabled
    }
}
