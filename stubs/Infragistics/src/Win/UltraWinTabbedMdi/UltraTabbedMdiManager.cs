// Stand-in for the Infragistics control library, built on WinForms: shows the MDI children of a form as tabs. Each child
// is shown maximized; a tool strip above the MDI client has a tab for each child, group after group, with a close
// button on the selected tab. Clicking a tab activates its form; the manager raises the tab events as children come,
// go, are activated and moved between groups.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    /// <summary>
    /// Shows an MDI parent's children as buttons on one ToolStrip docked just above the MdiClient,
    /// whereas Infragistics draws real tabs with each group in its own split area. Here every group
    /// is only a run of buttons between separators, and the selected tab gets a separate "x" button
    /// instead of a close glyph on the tab. Attach runs once an MdiClient exists (on setting
    /// MdiParent, on EndInit, or when the client is added) and adopts the children already there.
    /// Later children are caught through the client's ControlAdded. Each change to tabs, groups or
    /// activation rebuilds the whole strip in RefreshTabs.
    /// </summary>
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        private Form mdiParent;
        private MdiClient client;
        private ToolStrip strip;
        private Appearance appearance;

        public UltraTabbedMdiManager()
        {
            TabSettings = new MdiTabSettings(this);
        }

        public UltraTabbedMdiManager(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public event MdiTabEventHandler InitializeTab;

        public event MdiTabEventHandler TabDisplaying;

        public event MdiTabEventHandler TabActivated;

        public event CancelableMdiTabEventHandler TabSelecting;

        public event MdiTabEventHandler TabClosed;

        public event MdiTabEventHandler TabMoved;

        public event MdiTabContextMenuEventHandler InitializeContextMenu;

        /// <summary>The MDI container whose children are shown as tabs.</summary>
        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent != null)
                {
                    mdiParent.MdiChildActivate -= OnMdiChildActivate;
                    mdiParent.ControlAdded -= OnParentControlAdded;
                }
                mdiParent = value;
                if (mdiParent != null)
                {
                    mdiParent.MdiChildActivate += OnMdiChildActivate;
                    mdiParent.ControlAdded += OnParentControlAdded;
                    Attach();
                }
            }
        }

        public MdiTabGroupsCollection TabGroups { get; } = new MdiTabGroupsCollection();

        /// <summary>The tab of the active MDI child.</summary>
        public MdiTab ActiveTab { get; private set; }

        public MdiTabSettings TabSettings { get; }

        public MdiTabGroupSettings TabGroupSettings { get; } = new MdiTabGroupSettings();

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; RefreshTabs(); }
        }

        public bool AllowMaximize { get; set; }

        public bool UseMnemonics { get; set; }

        /// <summary>
        /// ViewStyle, SplitterWidth and IsActiveTabGroupMaximized are only stored and nothing here
        /// reads them, while Infragistics uses them to style the tabs, size the splitters between
        /// groups and maximize the active group.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }

        /// <summary>The direction new groups are laid out in.</summary>
        public Orientation Orientation { get; set; }

        public int SplitterWidth { get; set; } = 5;

        public bool IsActiveTabGroupMaximized { get; set; }

        public bool AllowHorizontalTabGroups { get { return true; } }

        public bool AllowVerticalTabGroups { get { return true; } }

        /// <summary>
        /// This is fixed at false, so this stub never nests groups inside groups, unlike
        /// Infragistics, which can nest them when its AllowNestedTabGroups setting permits.
        /// </summary>
        public bool AllowNestedTabGroupsResolved { get { return false; } }

        /// <summary>Whether the active tab can go into a new group: its group holds another tab.</summary>
        public bool CanCreateNewGroup { get { return ActiveTab != null && ActiveTab.TabGroup.Tabs.Count > 1; } }

        /// <summary>The tab of the form, or null.</summary>
        public MdiTab TabFromForm(Form form)
        {
            foreach (MdiTabGroup group in TabGroups)
                foreach (MdiTab tab in group.Tabs)
                    if (tab.Form == form)
                        return tab;
            return null;
        }

        /// <summary>Moves the tab into a new group placed before or after the given one.</summary>
        public void MoveToNewGroup(MdiTab tab, MdiTabGroup relativeTo, RelativePosition position, Orientation orientation)
        {
            Orientation = orientation;
            int index = relativeTo != null ? TabGroups.IndexOf(relativeTo) : TabGroups.Count - 1;
            PutInNewGroup(tab, position == RelativePosition.Before ? index : index + 1);
        }

        /// <summary>Moves the tab to the index within the group.</summary>
        public void MoveToGroup(MdiTab tab, MdiTabGroup group, int index)
        {
            if (tab == null || group == null)
                return;
            Detach(tab, group);
            group.Tabs.List.Insert(Math.Min(Math.Max(index, 0), group.Tabs.Count), tab);
            tab.TabGroup = group;
            OnMoved(tab);
        }

        public void BeginInit() { }

        public void EndInit() { Attach(); }

        internal void MoveToNewGroup(MdiTab tab, MdiTabGroupPosition position)
        {
            int index = TabGroups.IndexOf(tab.TabGroup);
            switch (position)
            {
                case MdiTabGroupPosition.First: index = 0; break;
                case MdiTabGroupPosition.Previous: break;
                case MdiTabGroupPosition.Next: index++; break;
                default: index = TabGroups.Count; break;
            }
            PutInNewGroup(tab, index);
        }

        internal void MoveToGroup(MdiTab tab, MdiTabGroupPosition position)
        {
            int index = TabGroups.IndexOf(tab.TabGroup);
            int target = position == MdiTabGroupPosition.First ? 0 : position == MdiTabGroupPosition.Last ? TabGroups.Count - 1
                : position == MdiTabGroupPosition.Previous ? index - 1 : index + 1;
            if (target < 0 || target >= TabGroups.Count || target == index)
                return;
            MoveToGroup(tab, TabGroups[target], TabGroups[target].Tabs.Count);
        }

        /// <summary>Activates the tab's form unless a TabSelecting handler cancels.</summary>
        internal void SelectTab(MdiTab tab)
        {
            CancelableMdiTabEventArgs e = new CancelableMdiTabEventArgs(tab);
            TabSelecting?.Invoke(this, e);
            if (e.Cancel)
                return;
            tab.Form.Activate();
            if (ActiveTab != tab)
                OnActivated(tab);
        }

        /// <summary>Shows the tabs as they are now.</summary>
        internal void RefreshTabs()
        {
            if (strip == null)
                return;
            strip.SuspendLayout();
            strip.Items.Clear();
            foreach (MdiTabGroup group in TabGroups)
            {
                if (strip.Items.Count > 0)
                    strip.Items.Add(new ToolStripSeparator());
                foreach (MdiTab tab in group.Tabs)
                {
                    MdiTab current = tab;
                    bool selected = tab == ActiveTab;
                    ToolStripButton button = new ToolStripButton(tab.Text) { Checked = selected, ToolTipText = tab.ToolTip };
                    if (UseMnemonics == false)
                        button.Text = tab.Text.Replace("&", "&&");
                    DefaultableBoolean icon = tab.Settings.DisplayFormIcon != DefaultableBoolean.Default ? tab.Settings.DisplayFormIcon : TabSettings.DisplayFormIcon;
                    if (icon == DefaultableBoolean.True && tab.Form.Icon != null)
                        button.Image = tab.Form.Icon.ToBitmap();
                    Appearance look = selected ? TabSettings.ActiveTabAppearance : TabSettings.TabAppearance;
                    if (look != null && !look.BackColor.IsEmpty)
                        button.BackColor = Color.FromArgb(255, look.BackColor);
                    button.MouseUp += delegate (object sender, MouseEventArgs e)
                    {
                        if (e.Button == MouseButtons.Left)
                            SelectTab(current);
                        else if (e.Button == MouseButtons.Right)
                            ShowContextMenu(current);
                    };
                    strip.Items.Add(button);
                    if (selected && ShowsCloseButton(tab))
                    {
                        ToolStripButton close = new ToolStripButton("x") { ToolTipText = "Close" };
                        close.Click += delegate { current.Close(); };
                        strip.Items.Add(close);
                    }
                }
            }
            strip.Visible = strip.Items.Count > 0;
            strip.ResumeLayout(true);
            // The strip docks just outside the MDI client, inside the docked panes and toolbars.
            strip.BringToFront();
            client.BringToFront();
        }

        private bool ShowsCloseButton(MdiTab tab)
        {
            return tab.SettingsResolved.AllowClose
                && tab.Settings.CloseButtonVisibility != UltraWinTabs.TabCloseButtonVisibility.Never
                && TabSettings.CloseButtonVisibility != UltraWinTabs.TabCloseButtonVisibility.Never;
        }

        private void ShowContextMenu(MdiTab tab)
        {
            SelectTab(tab);
            ContextMenuStrip menu = new ContextMenuStrip();
            MdiTabContextMenuEventArgs e = new MdiTabContextMenuEventArgs(tab, menu);
            InitializeContextMenu?.Invoke(this, e);
            if (!e.Cancel && menu.Items.Count > 0)
                menu.Show(Control.MousePosition);
        }

        /// <summary>Finds the MDI client of the parent, puts the tab strip above it and takes the children already there.</summary>
        private void Attach()
        {
            if (mdiParent == null || client != null)
                return;
            foreach (Control control in mdiParent.Controls)
                if (control is MdiClient)
                    client = (MdiClient)control;
            if (client == null)
                return;
            client.ControlAdded += OnClientControlAdded;
            strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
            if (TabGroupSettings.TabAreaAppearance != null && !TabGroupSettings.TabAreaAppearance.BackColor.IsEmpty)
                strip.BackColor = Color.FromArgb(255, TabGroupSettings.TabAreaAppearance.BackColor);
            mdiParent.Controls.Add(strip);
            strip.BringToFront();
            client.BringToFront();
            foreach (Form child in mdiParent.MdiChildren)
                AddTab(child);
        }

        private void OnParentControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is MdiClient)
                Attach();
        }

        private void OnClientControlAdded(object sender, ControlEventArgs e)
        {
            Form form = e.Control as Form;
            if (form != null && TabFromForm(form) == null)
                AddTab(form);
        }

        private void AddTab(Form form)
        {
            MdiTab tab = new MdiTab(this, form);
            MdiTabGroup group = ActiveTab != null ? ActiveTab.TabGroup : TabGroups.Count > 0 ? TabGroups[0] : null;
            if (group == null)
            {
                group = new MdiTabGroup(this);
                TabGroups.List.Add(group);
            }
            group.Tabs.List.Add(tab);
            tab.TabGroup = group;
            form.FormClosed += delegate { RemoveTab(tab); };
            form.TextChanged += delegate { RefreshTabs(); };
            form.EnabledChanged += delegate { RefreshTabs(); };
            form.WindowState = FormWindowState.Maximized;
            InitializeTab?.Invoke(this, new MdiTabEventArgs(tab));
            TabDisplaying?.Invoke(this, new MdiTabEventArgs(tab));
            RefreshTabs();
        }

        private void RemoveTab(MdiTab tab)
        {
            MdiTabGroup group = tab.TabGroup;
            if (group == null)
                return;
            group.Tabs.List.Remove(tab);
            if (group.SelectedTab == tab)
                group.SelectedTab = null;
            if (group.Tabs.Count == 0)
                TabGroups.List.Remove(group);
            tab.TabGroup = null;
            if (ActiveTab == tab)
                ActiveTab = null;
            TabClosed?.Invoke(this, new MdiTabEventArgs(tab));
            RefreshTabs();
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            MdiTab tab = mdiParent.ActiveMdiChild != null ? TabFromForm(mdiParent.ActiveMdiChild) : null;
            if (tab != null && tab != ActiveTab)
                OnActivated(tab);
        }

        private void OnActivated(MdiTab tab)
        {
            ActiveTab = tab;
            tab.TabGroup.SelectedTab = tab;
            RefreshTabs();
            TabActivated?.Invoke(this, new MdiTabEventArgs(tab));
        }

        private void PutInNewGroup(MdiTab tab, int index)
        {
            if (tab == null)
                return;
            MdiTabGroup group = new MdiTabGroup(this);
            TabGroups.List.Insert(Math.Min(Math.Max(index, 0), TabGroups.Count), group);
            Detach(tab, group);
            group.Tabs.List.Add(tab);
            group.SelectedTab = tab;
            tab.TabGroup = group;
            OnMoved(tab);
        }

        /// <summary>Takes the tab out of its group, dropping the group when it empties (unless it is the target).</summary>
        private void Detach(MdiTab tab, MdiTabGroup target)
        {
            MdiTabGroup old = tab.TabGroup;
            if (old == null)
                return;
            old.Tabs.List.Remove(tab);
            if (old.SelectedTab == tab)
                old.SelectedTab = old.Tabs.Count > 0 ? old.Tabs[0] : null;
            if (old.Tabs.Count == 0 && old != target)
                TabGroups.List.Remove(old);
        }

        private void OnMoved(MdiTab tab)
        {
            RefreshTabs();
            TabMoved?.Invoke(this, new MdiTabEventArgs(tab));
        }
    }
}
