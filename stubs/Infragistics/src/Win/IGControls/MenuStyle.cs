// Stand-in for the Infragistics control library, built on WinForms: the look of a context menu.
namespace Infragistics.Win.IGControls
{
    public enum MenuStyle
    {
        IGStandard,
        ThemedMenu,
        Office2007,
        Office2010
    }
}
