// Stand-in for the Infragistics control library, built on WinForms: what is selected in a grid.
namespace Infragistics.Win.UltraWinGrid
{
    public class Selected
    {
        private readonly SelectedRowsCollection rows;

        internal Selected(UltraGrid grid) { rows = new SelectedRowsCollection(grid); }

        public SelectedRowsCollection Rows { get { return rows; } }
    }
}
