// Stand-in for the Infragistics control library, built on WinForms: the hatch pattern of a background.
namespace Infragistics.Win
{
    public enum BackHatchStyle
    {
        Default,
        None
    }
}
