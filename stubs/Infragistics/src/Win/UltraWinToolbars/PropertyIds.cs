// Stand-in for the Infragistics control library, built on WinForms: the tool properties whose change the manager reports in PropertyChanged.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum PropertyIds
    {
        Enabled
    }
}
