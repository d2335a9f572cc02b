// Stand-in for the Infragistics control library, built on WinForms: a control docked by a dock manager, shown in a window of a docking area at an edge of the host.
namespace Infragistics.Win.UltraWinDock
{
    public class DockableControlPane
    {
        private readonly UltraDockManager manager;
        private bool pinned = true;
        private string text;

        internal DockableControlPane(UltraDockManager manager, System.Windows.Forms.Control control)
        {
            this.manager = manager;
            Control = control;
            Settings = new DockablePaneSettings(manager);
        }

        public System.Windows.Forms.Control Control { get; }

        /// <summary>The caption: the one set, else the control's text or name.</summary>
        public string Text
        {
            get { return text ?? (string.IsNullOrEmpty(Control.Text) ? Control.Name : Control.Text); }
            set { text = value; manager.RefreshAreas(); }
        }

        public DockablePaneSettings Settings { get; }

        /// <summary>False hides the pane's area behind a tab on the host's edge, from where it flies out.</summary>
        public bool Pinned
        {
            get { return pinned; }
            set
            {
                if (pinned == value)
                    return;
                pinned = value;
                if (Area != null)
                    Area.FlownOut = false;
                manager.RefreshAreas();
                manager.OnAfterToggleDockState(this);
            }
        }

        /// <summary>Whether the pane is shown now.</summary>
        public bool IsInView
        {
            get { return manager.Visible && Area != null && Area.Visible && Area.SelectedPane == this; }
        }

        internal WindowDockingArea Area { get; set; }

        internal DockableWindow Window { get; set; }
    }
}
