// Stand-in for the Infragistics control library, built on WinForms: the handler of a click on a spin button.
namespace Infragistics.Win.UltraWinEditors
{
    public delegate void SpinButtonClickEventHandler(object sender, SpinButtonClickEventArgs e);
}
