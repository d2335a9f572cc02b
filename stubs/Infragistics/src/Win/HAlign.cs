// Stand-in for the Infragistics control library, built on WinForms: horizontal alignment of text and images.
namespace Infragistics.Win
{
    public enum HAlign
    {
        Default,
        Left,
        Center,
        Right
    }
}
