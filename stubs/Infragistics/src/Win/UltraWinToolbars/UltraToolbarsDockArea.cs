// Stand-in for the Infragistics control library, built on WinForms: the strip of a container's edge that holds the tool strips a toolbars manager docks there.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition dockedPosition;
        private UltraToolbarsManager toolbarsManager;
        private readonly List<Control> retired = new List<Control>();

        public UltraToolbarsDockArea()
        {
            // Designer code gives the areas a transparent back colour.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Dock = DockStyle.Top;
            Height = 0;
        }

        /// <summary>The edge the area is docked to.</summary>
        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left
                    : value == DockedPosition.Right ? DockStyle.Right : DockStyle.Top;
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return toolbarsManager; }
            set
            {
                if (toolbarsManager != null)
                    toolbarsManager.UnregisterDockArea(this);
                toolbarsManager = value;
                if (toolbarsManager != null)
                    toolbarsManager.RegisterDockArea(this);
            }
        }

        public int InitialResizeAreaExtent { get; set; }

        private bool Vertical { get { return dockedPosition == DockedPosition.Left || dockedPosition == DockedPosition.Right; } }

        /// <summary>Shows the strips, the first outermost, and sizes the area to them.</summary>
        internal void ShowStrips(List<ToolStrip> strips, Appearance appearance)
        {
            SuspendLayout();
            for (int i = strips.Count - 1; i >= 0; i--)
            {
                ToolStrip strip = strips[i];
                strip.Dock = Vertical ? DockStyle.Left : DockStyle.Top;
                Controls.Add(strip);
            }
            FitToStrips();
            if (appearance != null)
                appearance.ApplyTo(this);
            ResumeLayout(true);
        }

        /// <summary>Removes the strips shown. They are disposed at the next call, as a tool's click handler may still be
        /// running on one of them.</summary>
        internal void ClearStrips()
        {
            SuspendLayout();
            foreach (Control control in retired)
                control.Dispose();
            retired.Clear();
            foreach (Control control in new List<Control>(System.Linq.Enumerable.Cast<Control>(Controls)))
            {
                Controls.Remove(control);
                retired.Add(control);
            }
            if (Vertical)
                Width = 0;
            else
                Height = 0;
            ResumeLayout(false);
        }

        /// <summary>Sizes the area to its strips; a strip that wraps is as tall as its rows at the area's width.</summary>
        private void FitToStrips()
        {
            int extent = 0;
            foreach (Control strip in Controls)
                extent += Vertical ? strip.PreferredSize.Width : strip.GetPreferredSize(new System.Drawing.Size(Width, 0)).Height;
            if (Vertical)
                Width = extent;
            else
                Height = extent;
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            if (!Vertical && Controls.Count > 0)
                FitToStrips();
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            if (toolbarsManager != null)
                toolbarsManager.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolbarsManager != null)
                toolbarsManager.UnregisterDockArea(this);
            base.Dispose(disposing);
        }
    }
}
