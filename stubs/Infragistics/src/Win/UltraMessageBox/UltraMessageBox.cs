// Stand-in for the Infragistics control library, built on WinForms: the message box, which the code names (as an alias of MessageBox) but does not call.
namespace Infragistics.Win.UltraMessageBox
{
    public static class UltraMessageBox
    {
    }
}
