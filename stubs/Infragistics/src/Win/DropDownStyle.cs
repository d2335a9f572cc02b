// Stand-in for the Infragistics control library, built on WinForms: whether a drop-down may be typed into.
namespace Infragistics.Win
{
    public enum DropDownStyle
    {
        Default,
        DropDown,
        DropDownList
    }
}
