// Stand-in for the Infragistics control library, built on WinForms: how a column's cells show and edit their values.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ColumnStyle
    {
        Default,
        Button,
        DropDownList,
        ImageAndText
    }
}
