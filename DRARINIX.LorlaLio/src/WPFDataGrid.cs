namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Adds nothing to the WPF DataGrid. Only the type differs.
    /// </summary>
    public class WPFDataGrid : System.Windows.Controls.DataGrid
    {
        public WPFDataGrid()
            : base()
        {
        }
    }
}
