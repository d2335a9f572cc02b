// Stand-in for the Infragistics control library, built on WinForms: the look of an editor's elements.
namespace Infragistics.Win
{
    public enum EmbeddableElementDisplayStyle
    {
        Default,
        Standard,
        FlatBorderless,
        WindowsXP,
        WindowsVista,
        VisualStudio2005,
        Office2007
    }
}
