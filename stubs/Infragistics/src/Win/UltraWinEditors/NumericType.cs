// Stand-in for the Infragistics control library, built on WinForms: the number type a numeric editor holds.
namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType
    {
        Integer,
        Double
    }
}
