// Stand-in for the Infragistics control library, built on WinForms: how a background image is placed.
namespace Infragistics.Win
{
    public enum ImageBackgroundStyle
    {
        Default,
        Stretched,
        Tiled,
        Centered,
        CenteredOnAppearanceImage
    }
}
