// Stand-in for the Infragistics control library, built on WinForms: when a picture is scaled to its box.
namespace Infragistics.Win
{
    public enum ScaleImage
    {
        Never,
        Always
    }
}
