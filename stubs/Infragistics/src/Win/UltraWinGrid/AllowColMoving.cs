// Stand-in for the Infragistics control library, built on WinForms: whether columns may be moved.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowColMoving
    {
        Default,
        NotAllowed,
        WithinBand
    }
}
