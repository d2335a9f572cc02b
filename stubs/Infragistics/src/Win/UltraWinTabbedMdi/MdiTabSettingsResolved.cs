// Stand-in for the Infragistics control library, built on WinForms: the settings a tab ends up with, from its own settings and the manager's.
namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class MdiTabSettingsResolved
    {
        internal MdiTabSettingsResolved(bool allowClose) { AllowClose = allowClose; }

        public bool AllowClose { get; }

        /// <summary>Tabs may always be moved within and across groups.</summary>
        public MdiTabDragStyle AllowDrag { get { return MdiTabDragStyle.WithinAndAcrossTabGroups; } }
    }
}
