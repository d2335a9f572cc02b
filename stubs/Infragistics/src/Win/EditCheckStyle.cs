// Stand-in for the Infragistics control library, built on WinForms: whether a check editor shows a check box or a button.
namespace Infragistics.Win
{
    public enum EditCheckStyle
    {
        Default,
        Button
    }
}
