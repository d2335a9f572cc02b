// Stand-in for the Infragistics control library, built on WinForms: a toolbar docked at an edge of the manager's container, shown as a WinForms ToolStrip (a MenuStrip for the main menu bar).
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbar : UltraToolbarBase
    {
        private bool visible = true;
        private DockedPosition dockedPosition;

        public UltraToolbar(string key) : base(key) { }

        public string Text { get; set; }

        public DockedPosition DockedPosition { get { return dockedPosition; } set { dockedPosition = value; Changed(); } }

        public int DockedRow { get; set; }

        public int DockedColumn { get; set; }

        public bool IsMainMenuBar { get; set; }

        public bool IsStockToolbar { get; set; }

        public bool ShowInToolbarList { get; set; } = true;

        public Point FloatingLocation { get; set; }

        public Size FloatingSize { get; set; }

        /// <summary>The toolbar's length along its edge.</summary>
        public int Width { get { return Measure().Width; } }

        /// <summary>The toolbar's thickness across its edge.</summary>
        public int Height { get { return Measure().Height; } }

        /// <summary>Docks the toolbar at the edge, in the row.</summary>
        public void Reposition(DockedPosition position, int row)
        {
            DockedRow = row;
            DockedPosition = position;
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                Changed();
                if (Manager != null)
                    Manager.OnToolbarModified(new ToolbarModifiedEventArgs(this, value ? ToolbarChangeType.ToolbarShown : ToolbarChangeType.ToolbarClosed));
            }
        }

        private Size Measure()
        {
            if (Manager == null)
                return Size.Empty;
            ToolStrip strip = Manager.GetStrip(this);
            if (strip == null)
                return Size.Empty;
            Size size = strip.PreferredSize;
            bool vertical = dockedPosition == DockedPosition.Left || dockedPosition == DockedPosition.Right;
            return vertical ? new Size(size.Height, size.Width) : size;
        }

        private void Changed()
        {
            if (Manager != null)
                Manager.Invalidate();
        }
    }
}
