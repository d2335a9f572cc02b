// Stand-in for the Infragistics control library, built on WinForms: the settings a list view gives all its items.
using System;

namespace Infragistics.Win.UltraWinListView
{
    public class UltraListViewItemSettings
    {
        private Appearance appearance;
        private SelectionType selectionType;
        private DefaultableBoolean hideSelection;

        internal event EventHandler Changed;

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; OnChanged(); }
        }

        internal bool HasAppearance { get { return appearance != null; } }

        public Appearance SelectedAppearance { get; set; }

        public Appearance ActiveAppearance { get; set; }

        public Appearance HotTrackingAppearance { get; set; }

        public bool HotTracking { get; set; }

        public DefaultableBoolean AllowEdit { get; set; }

        public bool SubItemsVisibleInToolTipByDefault { get; set; }

        public SelectionType SelectionType
        {
            get { return selectionType; }
            set { selectionType = value; OnChanged(); }
        }

        public bool HideSelection
        {
            get { return hideSelection == DefaultableBoolean.True; }
            set { hideSelection = value ? DefaultableBoolean.True : DefaultableBoolean.False; OnChanged(); }
        }

        internal DefaultableBoolean HideSelectionSetting { get { return hideSelection; } }

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}
