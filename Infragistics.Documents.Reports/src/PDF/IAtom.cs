// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: a piece of a PDF file that writes itself.
namespace Infragistics.Documents.Reports.PDF
{
    internal interface IAtom
    {
        void Write(Writer writer);
    }
}
