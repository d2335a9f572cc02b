// Stand-in for the Infragistics control library, built on WinForms: how a popup tool shows its drop-down arrow.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum DropDownArrowStyle
    {
        Default,
        Standard,
        Segmented,
        SegmentedStateButton,
        DoubleArrow
    }
}
