// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: image helpers.
using System.Drawing.Imaging;

namespace Infragistics.Documents.Reports.Graphics
{
    internal static class Image
    {
        /// <summary>The installed encoder for the MIME type, or null.</summary>
        public static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
                if (codec.MimeType == mimeType)
                    return codec;
            return null;
        }
    }
}
