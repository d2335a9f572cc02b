// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: a page of a PDF file, an indirect object that destinations point at.
namespace Infragistics.Documents.Reports.PDF
{
    internal class PdfPage : IObject
    {
        public PdfPage(int id) { Id = id; }

        public int Id { get; }
    }
}
