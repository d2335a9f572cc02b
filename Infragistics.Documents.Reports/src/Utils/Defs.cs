// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: shared constants.
namespace Infragistics.Documents.Reports.Utils
{
    internal static class Defs
    {
        public static readonly char[] HexDigits = "0123456789ABCDEF".ToCharArray();
    }
}
