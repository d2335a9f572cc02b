// Stand-in for the Infragistics control library, built on WinForms: how a formatted link label reads its Value.
namespace Infragistics.Win.FormattedLinkLabel
{
    public enum TreatValueAs
    {
        FormattedText,
        Text,
        URL
    }
}
