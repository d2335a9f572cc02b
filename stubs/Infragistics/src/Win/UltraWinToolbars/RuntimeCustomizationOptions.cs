// Stand-in for the Infragistics control library, built on WinForms: what the user may customise at run time.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum RuntimeCustomizationOptions
    {
        None
    }
}
