// Stand-in for the Infragistics control library, built on WinForms: the look of a group box.
namespace Infragistics.Win.Misc
{
    public enum GroupBoxViewStyle
    {
        Default,
        Office2003,
        Office2007,
        VisualStudio2005
    }
}
