// Stand-in for the Infragistics control library, built on WinForms: a tab control on the WinForms TabControl; each visible UltraTab shows its page control as a TabPage.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTabControl : TabControl, ISupportInitialize
    {
        private readonly UltraTabsCollection tabs;
        private readonly List<Control> sharedControls = new List<Control>();
        private UltraTabSharedControlsPage sharedControlsPage;
        private Appearance appearance;
        private UltraTab selectedTab;
        private UltraTabControlStyle style;
        private TabOrientation tabOrientation;
        private int initializing;
        private bool quiet;
        private bool ending, announce;

        public UltraTabControl()
        {
            tabs = new UltraTabsCollection(this);
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs { get { return tabs; } }

        /// <summary>The selected tab; setting it shows the tab's page.</summary>
        public new UltraTab SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value == null || value == selectedTab)
                    return;
                if (value.TabPage != null && TabPages.Contains(value.TabPage))
                    base.SelectedTab = value.TabPage;
                if (selectedTab != value)
                    ChangeSelection(value);
            }
        }

        public UltraTab ActiveTab
        {
            get { return SelectedTab; }
            set { SelectedTab = value; }
        }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return sharedControlsPage; }
            set { sharedControlsPage = value; }
        }

        /// <summary>The controls shown on every tab; they move to the selected page.</summary>
        public SharedControlsList SharedControls { get { return new SharedControlsList(this); } }

        public new Appearance Appearance
        {
            get
            {
                if (appearance == null)
                    Appearance = new Appearance();
                return appearance;
            }
            set
            {
                appearance = value;
                AppearanceBase.KeepApplied(value, this);
            }
        }

        /// <summary>
        /// ActiveTabAppearance, TabHeaderAreaAppearance, ViewStyle, NavigationStyle,
        /// TabLayoutStyle, TabSize, TabPageMargins, UseAppStyling and UseFlatMode are only kept and
        /// change nothing on screen, unlike Infragistics, where they set how tabs are drawn and
        /// laid out.
        /// </summary>
        public Appearance ActiveTabAppearance { get; set; }

        public Appearance TabHeaderAreaAppearance { get; set; }

        /// <summary>A wizard shows no tab headers: its pages are changed from code.</summary>
        public UltraTabControlStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                // Only Wizard changes the headers here, and setting another style afterwards does
                // not bring them back; in Infragistics each style draws its own headers.
                if (value == UltraTabControlStyle.Wizard)
                    HideHeaders();
            }
        }

        public ViewStyle ViewStyle { get; set; }

        public NavigationStyle NavigationStyle { get; set; }

        public TabLayoutStyle TabLayoutStyle { get; set; }

        public TabOrientation TabOrientation
        {
            get { return tabOrientation; }
            set
            {
                tabOrientation = value;
                // Only LeftTop and BottomLeft move the headers; any other orientation leaves
                // Alignment as it was, whereas Infragistics places the headers for each
                // orientation.
                if (value == TabOrientation.LeftTop)
                    Alignment = TabAlignment.Left;
                else if (value == TabOrientation.BottomLeft)
                    Alignment = TabAlignment.Bottom;
            }
        }

        public Size TabSize { get; set; }

        public Margins TabPageMargins { get; } = new Margins();

        public bool UseAppStyling { get; set; }

        public DefaultableBoolean UseFlatMode { get; set; }

        public void BeginInit() { initializing++; }

        public void EndInit()
        {
            if (initializing > 0)
                initializing--;
            // The tab selected as the control is initialised raises SelectedTabChanged only once the
            // control is made (shown), not while the form's designer code runs.
            ending = true;
            try { SyncPages(); }
            finally { ending = false; }
        }

        /// <summary>Moves the selection as the action says.</summary>
        public bool PerformAction(UltraTabControlAction action)
        {
            List<UltraTab> visible = tabs.VisibleTabs();
            if (visible.Count == 0)
                return false;
            int at = visible.IndexOf(selectedTab);
            int next;
            switch (action)
            {
                case UltraTabControlAction.SelectFirstTab:
                    next = 0;
                    break;
                case UltraTabControlAction.SelectLastTab:
                    next = visible.Count - 1;
                    break;
                case UltraTabControlAction.SelectPreviousTab:
                case UltraTabControlAction.SelectPreviousWizardTab:
                    next = at - 1;
                    break;
                default:
                    next = at + 1;
                    break;
            }
            if (next < 0 || next >= visible.Count)
                return false;
            SelectedTab = visible[next];
            return true;
        }

        protected override Control.ControlCollection CreateControlsInstance() { return new PageControls(this); }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (quiet)
                return;
            UltraTabPageControl page = base.SelectedTab as UltraTabPageControl;
            if (page != null && page.Tab != null)
                ChangeSelection(page.Tab);
        }

        private void ChangeSelection(UltraTab tab)
        {
            selectedTab = tab;
            MoveSharedControls();
            announce = ending && !IsHandleCreated;
            if (!announce)
                SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(tab));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (announce && selectedTab != null)
                ChangeSelection(selectedTab);
        }

        internal void AddSharedControl(Control control)
        {
            if (!sharedControls.Contains(control))
                sharedControls.Add(control);
            MoveSharedControls();
        }

        private void MoveSharedControls()
        {
            Control host = selectedTab != null ? (Control)selectedTab.TabPage : null;
            if (host == null)
                return;
            // Behind the page's own controls, as the shared page lays them out: its docked edges around the page's fill.
            foreach (Control control in sharedControls)
                if (control.Parent != host)
                    host.Controls.Add(control);
        }

        /// <summary>Shows the pages of the visible tabs, in the order of the tabs.</summary>
        internal void SyncPages()
        {
            if (initializing > 0)
                return;
            List<TabPage> wanted = new List<TabPage>();
            foreach (UltraTab tab in tabs.VisibleTabs())
                if (tab.TabPage != null)
                {
                    tab.TabPage.Text = tab.Text;
                    wanted.Add(tab.TabPage);
                }
            bool same = wanted.Count == TabPages.Count;
            for (int i = 0; same && i < wanted.Count; i++)
                same = TabPages[i] == wanted[i];
            if (!same)
            {
                quiet = true;
                try
                {
                    TabPages.Clear();
                    TabPages.AddRange(wanted.ToArray());
                }
                finally { quiet = false; }
            }
            if (selectedTab == null || !selectedTab.Visible)
            {
                List<UltraTab> visible = tabs.VisibleTabs();
                if (visible.Count > 0)
                {
                    quiet = true;
                    try
                    {
                        if (visible[0].TabPage != null)
                            base.SelectedTab = visible[0].TabPage;
                    }
                    finally { quiet = false; }
                    ChangeSelection(visible[0]);
                }
            }
            else if (selectedTab.TabPage != null && base.SelectedTab != selectedTab.TabPage && TabPages.Contains(selectedTab.TabPage))
            {
                quiet = true;
                try { base.SelectedTab = selectedTab.TabPage; }
                finally { quiet = false; }
            }
        }

        private void HideHeaders()
        {
            base.Appearance = TabAppearance.Buttons;
            ItemSize = new Size(0, 1);
            SizeMode = TabSizeMode.Fixed;
        }

        /// <summary>Takes page controls as TabPages; the shared page is kept aside.</summary>
        private class PageControls : ControlCollection
        {
            private readonly UltraTabControl owner;

            public PageControls(UltraTabControl owner) : base(owner) { this.owner = owner; }

            public override void Add(Control value)
            {
                UltraTabSharedControlsPage shared = value as UltraTabSharedControlsPage;
                if (shared != null)
                {
                    // The shared page is stored but never added as a child, so controls placed on
                    // it show on no tab; only controls given to SharedControls.AddRange move to
                    // the selected page, whereas Infragistics shows the shared page's controls on
                    // every tab.
                    owner.sharedControlsPage = shared;
                    return;
                }
                if (value is TabPage)
                    base.Add(value);
            }

            /// <summary>The shared page is not a child, so its place is left as it is.</summary>
            public override void SetChildIndex(Control child, int newIndex)
            {
                if (child is UltraTabSharedControlsPage)
                    return;
                base.SetChildIndex(child, newIndex);
            }
        }

        /// <summary>A view of the shared controls that callers add to.</summary>
        public class SharedControlsList
        {
            private readonly UltraTabControl owner;

            internal SharedControlsList(UltraTabControl owner) { this.owner = owner; }

            public void AddRange(Control[] controls)
            {
                foreach (Control control in controls)
                    owner.AddSharedControl(control);
            }
        }
    }
}
