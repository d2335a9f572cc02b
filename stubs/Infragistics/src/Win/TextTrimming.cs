// Stand-in for the Infragistics control library, built on WinForms: how text that does not fit is cut.
namespace Infragistics.Win
{
    public enum TextTrimming
    {
        Default,
        EllipsisCharacter
    }
}
