// Stand-in for the Infragistics control library, built on WinForms: the border drawn round an element.
namespace Infragistics.Win
{
    public enum UIElementBorderStyle
    {
        Default,
        None,
        Solid,
        Dotted,
        Etched,
        InsetSoft,
        Raised,
        RaisedSoft,
        Rounded1,
        Rounded4
    }
}
