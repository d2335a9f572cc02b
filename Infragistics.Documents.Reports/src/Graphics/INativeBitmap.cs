// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: a bitmap of the platform's graphics library, whose pixels can be read, written and saved.
using System.IO;

namespace Infragistics.Documents.Reports.Graphics
{
    internal interface INativeBitmap : INativeImage
    {
        int GetPixel(int x, int y);

        void SetPixel(int x, int y, int argb);

        void SaveAsJpeg(Stream stream, int quality);

        void SaveAsPng(Stream stream, Color transparentColor);
    }
}
