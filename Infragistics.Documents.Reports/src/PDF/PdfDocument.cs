// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: the document settings an encryptor follows.
namespace Infragistics.Documents.Reports.PDF
{
    internal class PdfDocument
    {
        public CipherType Cipher { get; set; }
    }
}
