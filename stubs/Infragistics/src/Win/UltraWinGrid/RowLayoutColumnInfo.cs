// Stand-in for the Infragistics control library, built on WinForms: the sizes of a column in a row layout; kept only.
using System.Drawing;

namespace Infragistics.Win.UltraWinGrid
{
    public class RowLayoutColumnInfo
    {
        public Size ActualCellSize { get; set; }

        public Size ActualLabelSize { get; set; }

        public Size PreferredCellSize { get; set; }

        public Size PreferredLabelSize { get; set; }
    }
}
