// Stand-in for the Infragistics control library, built on WinForms: the colour scheme used by the Office 2010 look.
namespace Infragistics.Win
{
    public static class Office2010ColorTable
    {
        public static Office2010ColorScheme ColorScheme { get; set; }
    }
}
