// Stand-in for the Infragistics control library, built on WinForms: the settings a tab group ends up with.
namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class MdiTabGroupSettingsResolved
    {
        /// <summary>Tabs may always be dropped into a group.</summary>
        public bool AllowDrop { get { return true; } }
    }
}
