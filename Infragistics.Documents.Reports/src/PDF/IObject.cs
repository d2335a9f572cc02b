// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: an indirect object of a PDF file, referred to by its number.
namespace Infragistics.Documents.Reports.PDF
{
    internal interface IObject
    {
        int Id { get; }
    }
}
