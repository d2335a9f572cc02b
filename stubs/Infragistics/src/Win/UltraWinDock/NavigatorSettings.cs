// Stand-in for the Infragistics control library, built on WinForms: the settings of the window that lists the panes to switch between them.
namespace Infragistics.Win.UltraWinDock
{
    public class NavigatorSettings
    {
        public bool Enabled { get; set; } = true;
    }
}
