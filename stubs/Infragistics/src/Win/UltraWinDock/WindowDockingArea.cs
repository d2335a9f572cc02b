// Stand-in for the Infragistics control library, built on WinForms: the area at an edge of the host that shows a group of panes: a caption with the pane's text and buttons, the
// selected pane's window, and a tab for each pane when there are several.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public class WindowDockingArea : Control
    {
        private readonly UltraDockManager manager;
        private readonly Panel caption = new Panel { Dock = DockStyle.Top, Height = 20 };
        private readonly Label captionText = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        /// <summary>
        /// The pin and close buttons are plain WinForms buttons labelled "-" and "x"; Infragistics
        /// draws them as glyph elements in the pane caption.
        /// </summary>
        private readonly Button pinButton = new Button { Dock = DockStyle.Right, Width = 20, Text = "-", FlatStyle = FlatStyle.Flat };
        private readonly Button closeButton = new Button { Dock = DockStyle.Right, Width = 20, Text = "x", FlatStyle = FlatStyle.Flat };
        private readonly ToolStrip tabs = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden };
        private DockableControlPane selectedPane;

        internal WindowDockingArea(UltraDockManager manager, DockedLocation location)
        {
            this.manager = manager;
            Dock = location == DockedLocation.DockedRight ? DockStyle.Right : location == DockedLocation.DockedTop ? DockStyle.Top
                : location == DockedLocation.DockedBottom ? DockStyle.Bottom : DockStyle.Left;
            Size = new Size(200, 200);
            pinButton.FlatAppearance.BorderSize = 0;
            closeButton.FlatAppearance.BorderSize = 0;
            pinButton.Click += delegate
            {
                if (selectedPane == null)
                    return;
                selectedPane.Pinned = !selectedPane.Pinned;
                manager.OnAfterPaneButtonClick(selectedPane, "Pin");
            };
            closeButton.Click += delegate
            {
                if (selectedPane == null)
                    return;
                Visible = false;
                manager.OnAfterPaneButtonClick(selectedPane, "Close");
            };
            caption.Controls.Add(captionText);
            caption.Controls.Add(pinButton);
            caption.Controls.Add(closeButton);
            Controls.Add(tabs);
            Controls.Add(caption);
            Splitter = new Splitter { Dock = Dock, Width = 3, Height = 3 };
            Splitter.SplitterMoved += delegate { manager.OnAfterSplitterDrag(Panes.ToArray()); };
        }

        internal List<DockableControlPane> Panes { get; } = new List<DockableControlPane>();

        internal Splitter Splitter { get; }

        /// <summary>Whether an unpinned pane of the area is flown out.</summary>
        internal bool FlownOut { get; set; }

        internal DockableControlPane SelectedPane
        {
            get { return selectedPane; }
            set
            {
                selectedPane = value;
                RefreshArea();
            }
        }

        internal void AddPane(DockableControlPane pane)
        {
            pane.Area = this;
            pane.Window = new DockableWindow(pane) { Visible = false };
            Panes.Add(pane);
            Controls.Add(pane.Window);
            pane.Window.BringToFront();
            if (selectedPane == null)
                selectedPane = pane;
        }

        /// <summary>Shows the selected pane, the caption and the tabs as the settings say.</summary>
        internal void RefreshArea()
        {
            SuspendLayout();
            foreach (DockableControlPane pane in Panes)
                pane.Window.Visible = pane == selectedPane;
            bool showCaption = selectedPane != null && selectedPane.Settings.ShowCaption != DefaultableBoolean.False
                && manager.DefaultPaneSettings.ShowCaption != DefaultableBoolean.False;
            caption.Visible = showCaption;
            if (selectedPane != null)
                captionText.Text = selectedPane.Text;
            pinButton.Visible = manager.ShowPinButton && selectedPane != null && selectedPane.Settings.AllowPin != DefaultableBoolean.False;
            closeButton.Visible = manager.ShowCloseButton && selectedPane != null && selectedPane.Settings.AllowClose != DefaultableBoolean.False
                && manager.DefaultPaneSettings.AllowClose != DefaultableBoolean.False;
            tabs.Items.Clear();
            tabs.Visible = Panes.Count > 1;
            foreach (DockableControlPane pane in Panes)
            {
                DockableControlPane current = pane;
                ToolStripButton tab = new ToolStripButton(pane.Text) { Checked = pane == selectedPane };
                tab.Click += delegate { SelectedPane = current; };
                tabs.Items.Add(tab);
            }
            bool resizable = selectedPane == null || selectedPane.Settings.AllowResize != DefaultableBoolean.False;
            Splitter.Enabled = resizable;
            ResumeLayout(true);
        }

        /// <summary>Keeps the current extent where a negative width or height is asked for.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width < 0 ? Width : width, height < 0 ? Height : height, specified);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            Splitter.Visible = Visible;
        }
    }
}
