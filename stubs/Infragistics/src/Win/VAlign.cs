// Stand-in for the Infragistics control library, built on WinForms: vertical alignment of text and images.
namespace Infragistics.Win
{
    public enum VAlign
    {
        Default,
        Top,
        Middle,
        Bottom
    }
}
