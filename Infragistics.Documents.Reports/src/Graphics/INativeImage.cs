// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: an image of the platform's graphics library, read as packed RGB bytes and an alpha channel.
namespace Infragistics.Documents.Reports.Graphics
{
    internal interface INativeImage
    {
        byte[] AlphaChannel { get; }

        int Height { get; }

        int Width { get; }

        byte[] GetRgbData();

        INativeBitmap ToBitmap();
    }
}
