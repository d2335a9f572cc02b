// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: the key and document a writer encrypts strings with.
namespace Infragistics.Documents.Reports.PDF
{
    internal class Encryptor
    {
        public Encryptor(PdfDocument document, byte[] key)
        {
            Document = document;
            Key = key;
        }

        public PdfDocument Document { get; }

        public byte[] Key { get; }
    }
}
