// Stand-in for the Infragistics control library, built on WinForms: the glyph of a check editor.
namespace Infragistics.Win
{
    public enum GlyphStyle
    {
        Default,
        RadioButton
    }
}
