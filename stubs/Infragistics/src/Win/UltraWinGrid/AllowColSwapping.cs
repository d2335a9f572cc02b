// Stand-in for the Infragistics control library, built on WinForms: whether columns may be swapped.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowColSwapping
    {
        Default,
        NotAllowed,
        WithinBand
    }
}
