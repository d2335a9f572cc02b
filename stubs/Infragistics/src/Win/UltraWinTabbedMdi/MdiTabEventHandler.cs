// Stand-in for the Infragistics control library, built on WinForms: the handler of MDI tab events.
namespace Infragistics.Win.UltraWinTabbedMdi
{
    public delegate void MdiTabEventHandler(object sender, MdiTabEventArgs e);
}
