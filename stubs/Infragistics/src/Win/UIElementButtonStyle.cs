// Stand-in for the Infragistics control library, built on WinForms: the look of a button.
namespace Infragistics.Win
{
    public enum UIElementButtonStyle
    {
        Default,
        Flat,
        FlatBorderless,
        Button3D,
        ButtonSoft,
        Border3DThick,
        PopupSoftBorderless,
        WindowsSoftButton,
        WindowsXPButton,
        WindowsVistaButton,
        WindowsVistaToolbarButton,
        Office2007ButtonSilver,
        Office2007RibbonButton,
        Office2007RibbonSplitButton,
        Office2010Button,
        Office2010RibbonFileMenuButton
    }
}
