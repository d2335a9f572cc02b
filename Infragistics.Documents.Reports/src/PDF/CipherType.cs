// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: the cipher a document is encrypted with.
namespace Infragistics.Documents.Reports.PDF
{
    internal enum CipherType
    {
        RC4
    }
}
