// Stand-in for the Infragistics control library, built on WinForms: the half of a spin button: 0 steps down, 1 steps up.
namespace Infragistics.Win.UltraWinEditors
{
    public enum SpinButtonItem
    {
        PreviousItem,
        NextItem
    }
}
