// Stand-in for the Infragistics control library, built on WinForms: the header of a column group.
namespace Infragistics.Win.UltraWinGrid
{
    public class GroupHeader
    {
        public string Caption { get; set; }

        public string ToolTipText { get; set; }

        public Appearance Appearance { get; set; }
    }
}
