// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: a font of the platform's graphics library, with its metrics in points.
namespace Infragistics.Documents.Reports.Graphics
{
    internal interface INativeFont
    {
        float Ascent { get; }

        float Descent { get; }

        float Height { get; }

        bool Italic { get; }

        float SizeInPoints { get; }
    }
}
