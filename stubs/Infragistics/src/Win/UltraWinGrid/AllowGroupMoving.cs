// Stand-in for the Infragistics control library, built on WinForms: whether column groups may be moved.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowGroupMoving
    {
        Default,
        NotAllowed
    }
}
