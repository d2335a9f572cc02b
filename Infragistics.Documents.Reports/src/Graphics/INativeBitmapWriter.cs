// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: writes the pixels of a new bitmap and hands it over when closed.
namespace Infragistics.Documents.Reports.Graphics
{
    internal interface INativeBitmapWriter
    {
        void SetPixel(int x, int y, int argb);

        INativeBitmap Close();
    }
}
