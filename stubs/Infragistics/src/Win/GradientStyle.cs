// Stand-in for the Infragistics control library, built on WinForms: how an appearance's two back colours are blended.
namespace Infragistics.Win
{
    public enum GradientStyle
    {
        Default,
        None,
        Horizontal,
        Vertical,
        ForwardDiagonal,
        DiagonalLeft,
        Rectangular,
        RightToLeft,
        VerticalBump,
        Vertical3D25,
        VerticalWindows,
        VerticalReflection,
        GlassTop,
        GlassTop20,
        GlassTop50,
        GlassTopBottom,
        GlassBottom,
        GlassBottomReflection,
        GlassRight37,
        GlassRight50,
        HorizontalWithGlassTop50,
        VerticalWithGlassTop50,
        VerticalWithGlassBottom50
    }
}
