// Stand-in for the Infragistics control library, built on WinForms: docks controls (as panes) at the edges of a host form, each group in a docking area with a splitter; an
// unpinned pane hides behind a tab of the unpinned tab area of its edge and flies out when the tab is clicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public class UltraDockManager : Component, ISupportInitialize
    {
        private readonly List<WindowDockingArea> areas = new List<WindowDockingArea>();
        private readonly List<UnpinnedTabArea> unpinnedTabAreas = new List<UnpinnedTabArea>();
        private bool visible = true;

        public UltraDockManager()
        {
            ControlPanes = new DockableControlPanesCollection();
            DefaultPaneSettings = new DockablePaneSettings(this);
        }

        public event PaneEventHandler AfterToggleDockState;

        public event PaneButtonEventHandler AfterPaneButtonClick;

        public event PanesEventHandler AfterSplitterDrag;

        /// <summary>The form or control whose edges the panes dock to.</summary>
        public Control HostControl { get; set; }

        public DockableControlPanesCollection ControlPanes { get; }

        public DockablePaneSettings DefaultPaneSettings { get; }

        public DockableGroupPaneSettings DefaultGroupSettings { get; } = new DockableGroupPaneSettings();

        public NavigatorSettings NavigatorSettings { get; } = new NavigatorSettings();

        public CaptionButtonAlignment CaptionButtonAlignment { get; set; }

        public UIElementButtonStyle CaptionButtonStyle { get; set; }

        public bool CompressUnpinnedTabs { get; set; }

        public Size ImageSizeCaption { get; set; }

        public bool ShowCloseButton { get; set; } = true;

        public bool ShowPinButton { get; set; } = true;

        public DefaultableBoolean ShowMenuButton { get; set; }

        public int SplitterBarWidth { get; set; } = 3;

        public Appearance UnpinnedTabAreaAppearance { get; set; }

        public bool UseDefaultContextMenus { get; set; } = true;

        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>Shows or hides every docking area of the manager.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                RefreshAreas();
            }
        }

        /// <summary>Docks the controls as one group of panes, shown as tabs, at the edge of the host.</summary>
        public DockableControlPane[] DockControls(Control[] controls, DockedLocation location)
        {
            if (HostControl == null)
                throw new InvalidOperationException("The dock manager has no HostControl.");
            WindowDockingArea area = new WindowDockingArea(this, location);
            List<DockableControlPane> panes = new List<DockableControlPane>();
            foreach (Control control in controls)
            {
                DockableControlPane pane = new DockableControlPane(this, control);
                ControlPanes.Add(pane);
                area.AddPane(pane);
                panes.Add(pane);
            }
            areas.Add(area);
            HostControl.SuspendLayout();
            HostControl.Controls.Add(area);
            HostControl.Controls.Add(area.Splitter);
            // The area docks outside its splitter, and both inside the toolbars and tab areas already docked;
            // a filling control (the MDI client) stays innermost.
            area.BringToFront();
            area.Splitter.BringToFront();
            foreach (Control control in HostControl.Controls)
                if (control.Dock == DockStyle.Fill)
                {
                    control.BringToFront();
                    break;
                }
            area.Splitter.Width = area.Splitter.Height = SplitterBarWidth;
            HostControl.ResumeLayout(true);
            RefreshAreas();
            return panes.ToArray();
        }

        /// <summary>Hides the unpinned panes that are flown out.</summary>
        public void FlyIn(bool animate)
        {
            foreach (WindowDockingArea area in areas)
                area.FlownOut = false;
            RefreshAreas();
        }

        public void BeginInit() { }

        public void EndInit() { RefreshAreas(); }

        internal void FlyOut(DockableControlPane pane)
        {
            if (pane.Area == null)
                return;
            pane.Area.FlownOut = !pane.Area.FlownOut || pane.Area.SelectedPane != pane;
            pane.Area.SelectedPane = pane;
            RefreshAreas();
        }

        internal void RegisterUnpinnedTabArea(UnpinnedTabArea area)
        {
            if (!unpinnedTabAreas.Contains(area))
                unpinnedTabAreas.Add(area);
        }

        /// <summary>Shows each area as its panes' pinned state says, and the tabs of the unpinned panes.</summary>
        internal void RefreshAreas()
        {
            foreach (WindowDockingArea area in areas)
            {
                bool pinned = area.SelectedPane == null || area.SelectedPane.Pinned;
                area.Visible = visible && (pinned || area.FlownOut);
                area.RefreshArea();
            }
            foreach (UnpinnedTabArea tabArea in unpinnedTabAreas)
            {
                List<DockableControlPane> unpinned = new List<DockableControlPane>();
                if (visible)
                    foreach (DockableControlPane pane in ControlPanes)
                        if (!pane.Pinned && pane.Area != null && pane.Area.Dock == tabArea.Dock)
                            unpinned.Add(pane);
                tabArea.ShowPanes(unpinned);
            }
        }

        internal void OnAfterToggleDockState(DockableControlPane pane) { AfterToggleDockState?.Invoke(this, new PaneEventArgs(pane)); }

        internal void OnAfterPaneButtonClick(DockableControlPane pane, string button)
        {
            AfterPaneButtonClick?.Invoke(this, new PaneButtonEventArgs(pane, button));
        }

        internal void OnAfterSplitterDrag(DockableControlPane[] panes) { AfterSplitterDrag?.Invoke(this, new PanesEventArgs(panes)); }
    }
}
