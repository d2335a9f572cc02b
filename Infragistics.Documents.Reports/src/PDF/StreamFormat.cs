// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: how a writer puts bytes out: as they are, as hex digits, or escaped for a literal string.
namespace Infragistics.Documents.Reports.PDF
{
    internal enum StreamFormat
    {
        Default,
        Hex,
        Escape
    }
}
