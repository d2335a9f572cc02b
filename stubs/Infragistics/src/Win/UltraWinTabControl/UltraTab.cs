// Stand-in for the Infragistics control library, built on WinForms: a tab of a tab control; its page control shows while it is selected.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTab : KeyedSubObjectBase
    {
        private UltraTabPageControl tabPage;
        private string text = string.Empty;
        private bool visible = true;
        private Appearance appearance;

        public UltraTab() { }

        public UltraTab(string key) : base(key) { }

        public UltraTabControl TabControl { get; internal set; }

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set
            {
                tabPage = value;
                if (value != null)
                {
                    value.Tab = this;
                    value.Text = text;
                }
                Sync();
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                if (tabPage != null)
                    tabPage.Text = text;
            }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Sync(); }
        }

        public int Index { get { return TabControl != null ? TabControl.Tabs.IndexOf(this) : -1; } }

        /// <summary>Selecting a tab makes it the selected tab of its control.</summary>
        public bool Selected
        {
            get { return TabControl != null && TabControl.SelectedTab == this; }
            set
            {
                if (value && TabControl != null)
                    TabControl.SelectedTab = this;
            }
        }

        /// <summary>
        /// The appearance is only kept here, because WinForms draws the tab headers. In
        /// Infragistics it sets how the tab looks.
        /// </summary>
        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }

        private void Sync()
        {
            if (TabControl != null)
                TabControl.SyncPages();
        }
    }
}
