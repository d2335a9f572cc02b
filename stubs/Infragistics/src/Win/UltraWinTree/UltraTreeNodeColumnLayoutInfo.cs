// Stand-in for the Infragistics control library, built on WinForms: the sizes of a tree column's header and cells.
using System.Drawing;

namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeNodeColumnLayoutInfo
    {
        public Size PreferredLabelSize { get; set; }

        public Size PreferredCellSize { get; set; }

        public Size MinimumLabelSize { get; set; }

        public Size MinimumCellSize { get; set; }

        public LayoutSizing AllowCellSizing { get; set; }

        public LayoutSizing AllowLabelSizing { get; set; }
    }
}
