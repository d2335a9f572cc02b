// Stand-in for the Infragistics control library, built on WinForms: whether a tool shows its image, its text or both.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolDisplayStyle
    {
        DefaultForToolType,
        ImageAndText,
        ImageOnlyOnToolbars,
        TextOnly,
        TextOnlyAlways
    }
}
