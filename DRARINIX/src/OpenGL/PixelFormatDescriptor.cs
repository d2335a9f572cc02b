/*
 * Holds one pixel format in the layout of the Windows PIXELFORMATDESCRIPTOR, with fields in its
 * order and flag bits at its values, so PixelFormats can fill it from GLX attributes and
 * ChoosePixelFormat can match against it.
 */
namespace DRARINIX.OpenGL
{
    /// <summary>
    /// A pixel format, as Windows.ChoosePixelFormat, DescribePixelFormat and SetPixelFormat take
    /// and fill it. A new descriptor asks for an RGBA, double-buffered OpenGL window format.
    /// </summary>
    public class PixelFormatDescriptor
    {
        /// <summary>
        /// Bits of dwFlags. Choose requires a format's window, OpenGL, double-buffer and stereo
        /// bits to equal the request's. It ignores PFD_GENERIC_FORMAT, which PixelFormats sets for
        /// slow configurations.
        /// </summary>
        public const int PFD_DOUBLEBUFFER = 0x00000001;
        public const int PFD_STEREO = 0x00000002;
        public const int PFD_DRAW_TO_WINDOW = 0x00000004;
        public const int PFD_SUPPORT_OPENGL = 0x00000020;
        public const int PFD_GENERIC_FORMAT = 0x00000040;

        /// <summary>
        /// 40 is the byte size of the Windows structure; Describe copies it unchanged from the
        /// listed format.
        /// </summary>
        public short Size = 40;
        public short Version = 1;
        public int dwFlags = PFD_DRAW_TO_WINDOW | PFD_SUPPORT_OPENGL | PFD_DOUBLEBUFFER;
        /// <summary>
        /// 0 means RGBA and 1 colour-index, as PixelFormats sets it.
        /// </summary>
        public byte PixelType;
        public byte ColorBits;
        public byte RedBits;
        public byte RedShift;
        public byte GreenBits;
        public byte GreenShift;
        public byte BlueBits;
        public byte BlueShift;
        public byte AlphaBits;
        public byte AlphaShift;
        public byte AccumBits;
        public byte AccumRedBits;
        public byte AccumGreenBits;
        public byte AccumBlueBits;
        public byte AccumAlphaBits;
        public byte DepthBits;
        public byte StencilBits;
        public byte AuxBuffers;
        public byte LayerType;
        public byte Reserved;
        public int dwLayerMask;
        public int dwVisibleMask;
        public int dwDamageMask;
    }
}
