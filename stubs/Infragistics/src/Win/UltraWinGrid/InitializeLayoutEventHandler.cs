// Stand-in for the Infragistics control library, built on WinForms: the handler of a grid's InitializeLayout event.
namespace Infragistics.Win.UltraWinGrid
{
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
}
