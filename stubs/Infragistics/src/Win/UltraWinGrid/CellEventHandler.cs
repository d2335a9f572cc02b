// Stand-in for the Infragistics control library, built on WinForms: the handler of a grid event about a cell.
namespace Infragistics.Win.UltraWinGrid
{
    public delegate void CellEventHandler(object sender, CellEventArgs e);
}
