/*
 * Wraps GDI+ fonts, brushes, pens and images behind the library's native graphics interfaces, so
 * the report and PDF code can measure text, read pixels and encode bitmaps. Font creation and
 * pixel reads first assert unmanaged-code permission and use marshalled memory or locked bitmap
 * bits. When a SecurityException is thrown, they fall back to purely managed calls. Images become
 * packed RGB byte arrays, can fill a per-pixel alpha array and premultiply colours by it, and can
 * be saved as JPEG or PNG. Two bitmap writers build a bitmap pixel by pixel, and their Close hands
 * the result back as a GdiNativeBitmap.
 */
using DG = Infragistics.Documents.Reports.Graphics;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace Infragistics.Documents.Reports.Graphics
{
    /// <summary>
    /// Holds a GDI+ font with its vertical metrics precomputed in points. For fonts built from
    /// embedded bytes, it also holds the private collection and the unmanaged block those bytes
    /// were loaded from.
    /// </summary>
    internal class GdiNativeFont : INativeFont
    {
        private float _ascent;
        private float _descent;
        private float _height;
        private float _size;
        /// <summary>
        /// Keeps the collection that owns an embedded family referenced alongside the font created
        /// from it; null for fonts created by name.
        /// </summary>
        private PrivateFontCollection _pfc;

        public readonly System.Drawing.Font Font;

        /// <summary>
        /// Unmanaged copy of embedded font bytes, or zero when the font was created by name; only
        /// the finalizer frees it.
        /// </summary>
        private System.IntPtr _fontData;

        [SecuritySafeCritical]
        ~GdiNativeFont()
        {
            // Zero means no block was allocated, so there is nothing to free.
            if (_fontData != System.IntPtr.Zero)
                Utils.MarshalProxy.FreeHGlobal(_fontData);
        }

        public GdiNativeFont(System.Drawing.Font font, PrivateFontCollection pfc = null)
        {
            this.Font = font;
            _pfc = pfc;

            _size = font.SizeInPoints;

            // Family metrics are in design units, so dividing by the em height and multiplying by
            // the point size converts them to points. For example, a 12 pt font with em height
            // 2048, cell ascent 1800 and descent 400 gets ascent 10.55, descent 2.34 and height
            // 12.89.
            int cellAscent = font.FontFamily.GetCellAscent(font.Style);
            int cellDescent = font.FontFamily.GetCellDescent(font.Style);
            int lineHeight = cellAscent + cellDescent;
            int dimension  = font.FontFamily.GetEmHeight(font.Style);

            _ascent  = _size * cellAscent  / dimension;
            _descent = _size * cellDescent / dimension;
            _height =  _size * lineHeight  / dimension;
        }

        public float Ascent { get { return _ascent; } }
        public float Descent { get { return _descent; } }
        public float Height { get { return _height; } }
        public bool Italic { get { return this.Font.Italic; } }
        public float SizeInPoints { get { return _size; } }

        /// <summary>
        /// Tries the path that can load embedded font bytes into unmanaged memory. If asserting the
        /// permission or running that path raises a SecurityException, it builds a font from only
        /// the name, size and bold/italic flags, so any embedded Data is not used.
        /// </summary>
        [SecuritySafeCritical]
        public static GdiNativeFont FromFont(Font font)
        {
            try
            {
                var p = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
                p.Assert();
                return ToNativeUnsafe(font);
            }
            catch (SecurityException)
            {
                // Only Bold and Italic carry over to the GDI+ style; every other bit leaves it
                // Regular.
                var fontstyle = System.Drawing.FontStyle.Regular;
                if ((font.Style & Infragistics.Documents.Reports.Graphics.FontStyle.Bold) == Infragistics.Documents.Reports.Graphics.FontStyle.Bold)
                    fontstyle |= System.Drawing.FontStyle.Bold;
                if ((font.Style & Infragistics.Documents.Reports.Graphics.FontStyle.Italic) == Infragistics.Documents.Reports.Graphics.FontStyle.Italic)
                    fontstyle |= System.Drawing.FontStyle.Italic;

                var f = new System.Drawing.Font(font.Name, font.Size, fontstyle);
                return new GdiNativeFont(f);
            }
        }

        /// <summary>
        /// Maps bold and italic, then creates the font in one of two ways. When publicFont.Data is
        /// set, it uses the first family of a private collection loaded from those bytes. When Data
        /// is null, it creates the font by family name.
        /// </summary>
        [SecurityCritical]
        private static GdiNativeFont ToNativeUnsafe(Infragistics.Documents.Reports.Graphics.Font publicFont)
        {
            var fontstyle = System.Drawing.FontStyle.Regular;
            if ((publicFont.Style & Infragistics.Documents.Reports.Graphics.FontStyle.Bold) == Infragistics.Documents.Reports.Graphics.FontStyle.Bold)
                fontstyle |= System.Drawing.FontStyle.Bold;
            if ((publicFont.Style & Infragistics.Documents.Reports.Graphics.FontStyle.Italic) == Infragistics.Documents.Reports.Graphics.FontStyle.Italic)
                fontstyle |= System.Drawing.FontStyle.Italic;

            System.Drawing.Font font;

            var size = publicFont.Size;
            var data = publicFont.Data;
            PrivateFontCollection pfc = null;
            System.IntPtr dataPtr = System.IntPtr.Zero;
            if (data != null)
            {
                var dataLength = data.Length;
                // The font bytes are copied to unmanaged memory for AddMemoryFont, and the block
                // is freed when the native font is finalized.
                dataPtr = Utils.MarshalProxy.AllocHGlobal(Marshal.SizeOf(typeof(byte)) * dataLength);
                Marshal.Copy(data, 0, dataPtr, dataLength);
                pfc = new PrivateFontCollection();
                pfc.AddMemoryFont(dataPtr, dataLength);

                // Families[0] throws if the loaded data yields no family.
                font = new System.Drawing.Font(pfc.Families[0], size, fontstyle);
            }
            else
                font = new System.Drawing.Font(publicFont.Name, size, fontstyle);

            var nativeFont = new GdiNativeFont(font, pfc);
            // The pointer is handed to the new native font so that its finalizer frees the block
            // once that font is collected.
            nativeFont._fontData = dataPtr;
            return nativeFont;
        }
    }

    internal class GdiNativeBrush : INativeBrush
    {
        internal readonly System.Drawing.Brush Brush;
        internal GdiNativeBrush(System.Drawing.Brush brush)
        {
            this.Brush = brush;
        }
    }

    internal class GdiNativePen : INativePen
    {
        internal readonly System.Drawing.Pen Pen;
        internal GdiNativePen(System.Drawing.Pen pen)
        {
            this.Pen = pen;
        }
    }

    /// <summary>
    /// Wraps a GDI+ image. The first constructor can enable an alpha channel. The second instead
    /// sets the colour that fully transparent pixels take in the RGB output and leaves pixel
    /// transparency off.
    /// </summary>
    internal class GdiNativeImage : INativeImage
    {
        private bool _enablePixelTransparency;
        private byte[] _alphaChannel;

        internal readonly System.Drawing.Image Image;
        internal readonly DG.Color TransparentMapColor;

        internal GdiNativeImage(System.Drawing.Image image, bool enablePixelTransparency)
        {
            this.Image = image;
            _enablePixelTransparency = enablePixelTransparency;
        }

        internal GdiNativeImage(System.Drawing.Image image, DG.Color transparentMapColor)
        {
            this.Image = image;
            this.TransparentMapColor = transparentMapColor;
        }

        /// <summary>
        /// Lazily allocates a zeroed Width × Height array when pixel transparency is enabled,
        /// otherwise returns null. The bytes are filled only when GetRgbData passes this same array
        /// to GetData, so reading it before GetRgbData yields zeros.
        /// </summary>
        public byte[] AlphaChannel
        {
            get
            {
                if (_enablePixelTransparency && _alphaChannel == null)
                {
                    _alphaChannel = GetAlphaChannelData(this.Image);
                }
                return _alphaChannel;
            }
        }

        public int Height { get { return this.Image.Height; } }
        public int Width  { get { return this.Image.Width; } }

        /// <summary>
        /// AlphaChannel is non-null only with pixel transparency enabled, so that setting also
        /// switches GetData to premultiplied colours.
        /// </summary>
        public byte[] GetRgbData()
        {
            return GetData(this.Image, this.AlphaChannel, this.TransparentMapColor);
        }

        /// <summary>
        /// Returns itself when already a bitmap wrapper. Otherwise it reuses the image if it is a
        /// Bitmap, or copies it into a new one, and keeps the transparency setting.
        /// </summary>
        public INativeBitmap ToBitmap()
        {
            var nativeBitmap = this as INativeBitmap;
            if (nativeBitmap != null)
                return nativeBitmap;

            var bmp = Image as System.Drawing.Bitmap ?? new System.Drawing.Bitmap(Image);
            return new GdiNativeBitmap(bmp, _enablePixelTransparency);
        }

        #region Reading helpers

        /// <summary>
        /// Allocates one byte per pixel, all zero; GetData later stores the alpha of pixel (c, r)
        /// at index r * Width + c.
        /// </summary>
        internal static byte[] GetAlphaChannelData(System.Drawing.Image image)
        {
            return new byte[image.Width * image.Height];
        }

        /// <summary>
        /// Returns 3 bytes per pixel in R, G, B order, with rows packed without padding. Uses
        /// locked bits under an unmanaged-code assertion and falls back to per-pixel GetPixel on
        /// SecurityException. Both paths fill alphaChannel when one is given, and put
        /// transparentMapColor, or white, in place of pixels whose alpha is 0.
        /// </summary>
        [SecuritySafeCritical]
        internal static byte[] GetData(System.Drawing.Image image, byte[] alphaChannel = null, DG.Color transparentMapColor = null)
        {
            try
            {
                var p = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
                p.Assert();
                return GetDataInterop(image, alphaChannel, transparentMapColor);
            }
            catch (SecurityException)
            {
                return GetDataSafe(image, alphaChannel, transparentMapColor);
            }
        }

        [SecurityCritical]
        private static byte[] GetDataInterop(System.Drawing.Image image, byte[] alphaChannel, DG.Color transparentMapColor)
        {
            // Copying into a new Bitmap lets LockBits present any source format as 32-bit ARGB
            // without touching the caller's image.
            var bmp = new System.Drawing.Bitmap(image);
            var rect = new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height);
            var bmpData = bmp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            var ptr = bmpData.Scan0;
            // The whole locked buffer is copied into managed memory once, so the loop reads only
            // from the array.
            var srcArray = new byte[bmpData.Stride * bmpData.Height];
            Marshal.Copy(ptr, srcArray, 0, srcArray.Length);

            var dstArray = new byte[bmpData.Width * bmpData.Height * 3];

            for (int r = 0; r < bmp.Height; r++)
            {
                // At 4 bytes per pixel, three quarters of the source row offset is the start of
                // the matching 3-byte destination row. For a 10-pixel-wide image, row 2 starts at
                // source byte 80 and destination byte 60, and column 1 maps to source 84 and
                // destination 63.
                int rOffset = (int)(bmpData.Stride * r);

                for (int c = 0; c < bmpData.Width; c++)
                {
                    int dstOffset = (int)(rOffset * .75 + c * 3);
                    int srcOffset = c * 4 + rOffset;

                    // Locked 32bpp ARGB memory stores each pixel as B, G, R, A, so alpha is the
                    // fourth byte.
                    byte a = srcArray[srcOffset + 3];

                    if (alphaChannel != null)
                        alphaChannel[r * bmp.Width + c] = a;

                    if (a == 0)
                    {
                        if (transparentMapColor != null)
                        {
                            dstArray[dstOffset]     = transparentMapColor.R; //r
                            dstArray[dstOffset + 1] = transparentMapColor.G; //g
                            dstArray[dstOffset + 2] = transparentMapColor.B; //b
                        }
                        else
                        {
                            dstArray[dstOffset]     = 255; //r
                            dstArray[dstOffset + 1] = 255; //g
                            dstArray[dstOffset + 2] = 255; //b
                        }
                    }
                    else
                    {
                        // Source bytes come in B, G, R order, so they are written reversed to give
                        // R, G, B.
                        dstArray[dstOffset + 2] = srcArray[srcOffset];     //r
                        dstArray[dstOffset + 1] = srcArray[srcOffset + 1]; //g
                        dstArray[dstOffset]     = srcArray[srcOffset + 2]; //b
                    }

                    // With an alpha channel each colour is premultiplied: 200 at alpha 128 becomes
                    // 200 * 128 / 255 = 100. A fully transparent pixel therefore ends as 0, 0, 0
                    // here, even when a map colour was set.
                    if (alphaChannel != null)
                    {
                        dstArray[dstOffset]     = (byte)(dstArray[dstOffset] * a / 0xFF);
                        dstArray[dstOffset + 1] = (byte)(dstArray[dstOffset + 1] * a / 0xFF);
                        dstArray[dstOffset + 2] = (byte)(dstArray[dstOffset + 2] * a / 0xFF);
                    }
                }
            }

            // Unlocks before disposing the temporary copy; only the RGB array leaves this method.
            bmp.UnlockBits(bmpData);
            bmp.Dispose();

            return dstArray;
        }

        /// <summary>
        /// Managed fallback that reads each pixel with GetPixel and produces the same R, G, B
        /// layout, with i advancing 3 bytes per pixel from the row start r * Width * 3.
        /// </summary>
        private static byte[] GetDataSafe(System.Drawing.Image image, byte[] alphaChannel, DG.Color transparentMapColor)
        {
            var bmp = new System.Drawing.Bitmap(image);
            var arr = new byte[bmp.Width * bmp.Height * 3];

            for (int r = 0; r < bmp.Height; r++)
            {
                int i = r * bmp.Width * 3;

                for (int c = 0; c < bmp.Width; c++)
                {
                    var color = bmp.GetPixel(c, r);

                    if (alphaChannel != null)
                        alphaChannel[r * bmp.Width + c] = color.A;

                    // On this path, transparent pixels keep the map colour or white even when
                    // alpha is collected, and only pixels with non-zero alpha are premultiplied.
                    if (color.A == 0) //transparent
                    {
                        if (transparentMapColor != null)
                        {
                            arr[i++] = transparentMapColor.R;
                            arr[i++] = transparentMapColor.G;
                            arr[i++] = transparentMapColor.B;
                        }
                        else
                        {
                            arr[i++] = 0xFF;
                            arr[i++] = 0xFF;
                            arr[i++] = 0xFF;
                        }
                    }
                    else if (alphaChannel != null)
                    {
                        arr[i++] = (byte)(color.R * color.A / 0xFF);
                        arr[i++] = (byte)(color.G * color.A / 0xFF);
                        arr[i++] = (byte)(color.B * color.A / 0xFF);
                    }
                    else
                    {
                        arr[i++] = color.R;
                        arr[i++] = color.G;
                        arr[i++] = color.B;
                    }
                }
            }
            return arr;
        }
        #endregion
    }

    /// <summary>
    /// Bitmap form of the image wrapper, adding pixel access as packed ARGB integers and JPEG or
    /// PNG encoding.
    /// </summary>
    internal class GdiNativeBitmap : GdiNativeImage, INativeBitmap
    {
        internal readonly System.Drawing.Bitmap Bitmap;

        internal GdiNativeBitmap(System.Drawing.Bitmap image, bool enablePixelTransparency)
            : base(image, enablePixelTransparency)
        {
            Bitmap = image;
        }

        public int GetPixel(int x, int y)
        {
            return Bitmap.GetPixel(x, y).ToArgb();
        }

        public void SetPixel(int x, int y, int argb)
        {
            Bitmap.SetPixel(x, y, System.Drawing.Color.FromArgb(argb));
        }

        /// <summary>
        /// Encodes with the JPEG codec returned by DG.Image.GetEncoderInfo, passing the quality as
        /// the only encoder parameter.
        /// </summary>
        public void SaveAsJpeg(Stream stream, int quality)
        {
            var jgpEncoder = DG.Image.GetEncoderInfo("image/jpeg");
            System.Drawing.Imaging.Encoder qualityEncoder = System.Drawing.Imaging.Encoder.Quality;

            var encoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
            var qualityParameter = new System.Drawing.Imaging.EncoderParameter(qualityEncoder, quality);
            encoderParameters.Param[0] = qualityParameter;

            Bitmap.Save(stream, jgpEncoder, encoderParameters);
        }

        /// <summary>
        /// MakeTransparent changes this bitmap itself before saving, so the transparent colour
        /// stays applied after the call.
        /// </summary>
        public void SaveAsPng(Stream stream, DG.Color transparentColor)
        {
            if (transparentColor != null)
                Bitmap.MakeTransparent(transparentColor.ToNative());

            Bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
        }
    }

    internal static class GdiUtilities
    {
        /// <summary>
        /// Copies each entry's colour and position into arrays of the same length, index for index.
        /// </summary>
        internal static System.Drawing.Drawing2D.ColorBlend ToNative(this DG.ColorBlend cb)
        {
            int count = cb.Count;
            var cblend = new System.Drawing.Drawing2D.ColorBlend(count);

            for (int i = 0; i < count; i++)
            {
                var colorBlendEntry = cb[i];
                cblend.Colors[i] = colorBlendEntry.Color.ToNative();
                cblend.Positions[i] = colorBlendEntry.Position;
            }

            return cblend;
        }

        internal static System.Drawing.Color ToNative(this DG.Color c)
        {
            return System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B);
        }
    }

    /// <summary>
    /// Writes each pixel straight into the bitmap with SetPixel; Close wraps that same bitmap
    /// without copying it.
    /// </summary>
    internal class GdiNativeBitmapWriterSafe : INativeBitmapWriter
    {
        private bool _supportAlpha;

        private System.Drawing.Bitmap _bmp;

        internal GdiNativeBitmapWriterSafe(System.Drawing.Bitmap bitmap, bool supportAlpha)
        {
            _supportAlpha = supportAlpha;

            _bmp = bitmap;
        }

        public void SetPixel(int x, int y, int argb)
        {
            _bmp.SetPixel(x, y, System.Drawing.Color.FromArgb(argb));
        }

        public INativeBitmap Close()
        {
            return new GdiNativeBitmap(_bmp, _supportAlpha);
        }
    }

    /// <summary>
    /// Locks the whole bitmap for writing on construction and collects pixels in a managed buffer.
    /// The buffer is copied into the locked memory only in Close, which also unlocks the bits, so
    /// every SetPixel call must come before Close.
    /// </summary>
    internal class GdiNativeBitmapWriterInterop : INativeBitmapWriter
    {
        private bool _supportAlpha;

        private readonly System.Drawing.Bitmap _bmp;
        private readonly BitmapData _bmd;
        private readonly byte[] _buffer;
        private readonly int _size;

        internal GdiNativeBitmapWriterInterop(System.Drawing.Bitmap bitmap, bool supportAlpha)
        {
            _supportAlpha = supportAlpha;
            _bmp = bitmap;
            // Bytes per pixel: 4 for 32bpp ARGB when alpha is supported, 3 for 24bpp RGB
            // otherwise.
            _size = supportAlpha ? 0x4 : 0x3;
            var rect = new System.Drawing.Rectangle(0, 0, _bmp.Width, _bmp.Height);
            _bmd = _bmp.LockBits(rect, ImageLockMode.WriteOnly, supportAlpha
                                                                 ? PixelFormat.Format32bppArgb
                                                                 : PixelFormat.Format24bppRgb);
            var scan0 = _bmd.Scan0;
            // The buffer starts zeroed and is copied in full, so any pixel never set comes out as
            // zero bytes.
            _buffer = new byte[_bmp.Height * _bmd.Stride];
        }

        public void SetPixel(int x, int y, int argb)
        {
            // Rows are addressed by stride, which for 24-bit rows can include padding. A 3-pixel
            // row uses 9 bytes but has a stride of 12, so pixel (2, 1) starts at byte 18. The
            // integer's low byte is blue, so bytes land as B, G, R, then A, the order GDI+ stores
            // them in.
            int i = y * _bmd.Stride + (x * _size);
            _buffer[i]     = (byte)((argb >>  0) & 0xFF);
            _buffer[i + 1] = (byte)((argb >>  8) & 0xFF);
            _buffer[i + 2] = (byte)((argb >> 16) & 0xFF);
            if (_supportAlpha)
                _buffer[i + 3] = (byte)((argb >> 24) & 0xFF);
        }

        public INativeBitmap Close()
        {
            // Copying the buffer back before unlocking is what puts the pixels into the bitmap.
            Marshal.Copy(_buffer, 0, _bmd.Scan0, _buffer.Length);
            _bmp.UnlockBits(_bmd);
            return new GdiNativeBitmap(_bmp, _supportAlpha);
        }
    }
}
