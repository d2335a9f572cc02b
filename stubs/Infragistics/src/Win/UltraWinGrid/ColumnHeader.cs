// Stand-in for the Infragistics control library, built on WinForms: the header of a grid column: its caption (the key when none is set) and look.
namespace Infragistics.Win.UltraWinGrid
{
    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        private string caption;

        internal ColumnHeader(UltraGridColumn column) { this.column = column; }

        public string Caption
        {
            get { return caption ?? column.Key; }
            set { caption = value; column.ApplyToView(); }
        }

        public string ToolTipText { get; set; }

        public int VisiblePosition { get; set; }

        public Appearance Appearance { get; set; }
    }
}
