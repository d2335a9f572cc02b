// Stand-in for the Infragistics control library, built on WinForms: the handler of an event after a column set was made.
namespace Infragistics.Win.UltraWinTree
{
    public delegate void ColumnSetGeneratedEventHandler(object sender, ColumnSetGeneratedEventArgs e);
}
