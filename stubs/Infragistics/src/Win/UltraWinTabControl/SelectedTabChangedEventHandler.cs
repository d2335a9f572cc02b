// Stand-in for the Infragistics control library, built on WinForms: the handler of a tab control's selection change.
namespace Infragistics.Win.UltraWinTabControl
{
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
}
