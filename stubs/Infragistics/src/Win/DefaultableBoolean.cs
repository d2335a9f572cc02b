// Stand-in for the Infragistics control library, built on WinForms: a boolean that may be left to the default.
namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }
}
