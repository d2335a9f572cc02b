// Stand-in for the Infragistics control library, built on WinForms: the colour scheme of the Office 2010 look.
namespace Infragistics.Win
{
    public enum Office2010ColorScheme
    {
        Blue,
        Silver,
        Black
    }
}
