// Stand-in for the Infragistics control library, built on WinForms: how an appearance's colours are blended.
namespace Infragistics.Win
{
    public enum Alpha
    {
        Default,
        Opaque,
        Transparent,
        UseAlphaLevel
    }
}
