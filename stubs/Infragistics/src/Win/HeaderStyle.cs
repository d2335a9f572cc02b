// Stand-in for the Infragistics control library, built on WinForms: the look of column headers.
namespace Infragistics.Win
{
    public enum HeaderStyle
    {
        Default,
        Standard
    }
}
