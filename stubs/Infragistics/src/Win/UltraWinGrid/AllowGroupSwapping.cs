// Stand-in for the Infragistics control library, built on WinForms: whether column groups may be swapped.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowGroupSwapping
    {
        Default,
        NotAllowed
    }
}
