// Stand-in for the Infragistics control library, built on WinForms: the handler of InitializeContextMenu.
namespace Infragistics.Win.UltraWinTabbedMdi
{
    public delegate void MdiTabContextMenuEventHandler(object sender, MdiTabContextMenuEventArgs e);
}
