// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: a pen of the platform's graphics library.
namespace Infragistics.Documents.Reports.Graphics
{
    internal interface INativePen
    {
    }
}
