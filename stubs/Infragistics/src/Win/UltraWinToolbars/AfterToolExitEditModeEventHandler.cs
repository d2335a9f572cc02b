// Stand-in for the Infragistics control library, built on WinForms: the handler of AfterToolExitEditMode.
namespace Infragistics.Win.UltraWinToolbars
{
    public delegate void AfterToolExitEditModeEventHandler(object sender, AfterToolExitEditModeEventArgs e);
}
