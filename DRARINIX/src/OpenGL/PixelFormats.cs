/*
 * Reads the default screen's GLX frame-buffer configurations once and turns each into a
 * PixelFormatDescriptor, with its sample count kept in a parallel array. Formats are numbered from
 * 1, and Describe, Choose and Mode all take or return that number. Windows calls into this class
 * for its pixel-format calls. Choose scores the formats that match the required flags and type,
 * and Mode turns a chosen number into an OpenTK GraphicsMode.
 */
using System;
using System.Runtime.InteropServices;
using OpenTK.Graphics;

namespace DRARINIX.OpenGL
{
    /// <summary>
    /// The pixel formats of the display: its GLX frame-buffer configurations, numbered from 1 in
    /// the order GLX lists them, described as Windows describes a pixel format.
    /// </summary>
    internal static class PixelFormats
    {
        /// <summary>
        /// The X connection is used only to list the configurations. The pointer array it returns
        /// is freed with XFree.
        /// </summary>
        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern int XDefaultScreen(IntPtr display);
        [DllImport("libX11.so.6")] static extern int XFree(IntPtr data);
        /// <summary>
        /// The GLX entry points are bound through the same opengl32.dll library name that gl uses.
        /// </summary>
        [DllImport("opengl32.dll")] static extern IntPtr glXGetFBConfigs(IntPtr display, int screen, out int count);
        [DllImport("opengl32.dll")] static extern int glXGetFBConfigAttrib(IntPtr display, IntPtr config, int attribute, out int value);

        /// <summary>
        /// GLX attribute numbers passed to glXGetFBConfigAttrib.
        /// </summary>
        const int GLX_BUFFER_SIZE = 2, GLX_DOUBLEBUFFER = 5, GLX_STEREO = 6, GLX_AUX_BUFFERS = 7;
        const int GLX_RED_SIZE = 8, GLX_GREEN_SIZE = 9, GLX_BLUE_SIZE = 10, GLX_ALPHA_SIZE = 11;
        const int GLX_DEPTH_SIZE = 12, GLX_STENCIL_SIZE = 13;
        const int GLX_ACCUM_RED_SIZE = 14, GLX_ACCUM_GREEN_SIZE = 15, GLX_ACCUM_BLUE_SIZE = 16, GLX_ACCUM_ALPHA_SIZE = 17;
        /// <summary>
        /// GLX_SLOW_CONFIG is the caveat value that becomes PFD_GENERIC_FORMAT.
        /// </summary>
        const int GLX_CONFIG_CAVEAT = 0x20, GLX_SLOW_CONFIG = 0x8001;
        const int GLX_DRAWABLE_TYPE = 0x8010, GLX_WINDOW_BIT = 1, GLX_RENDER_TYPE = 0x8011, GLX_RGBA_BIT = 1;
        const int GLX_SAMPLES = 100001;

        /// <summary>
        /// The cache is null until the first read. After that it holds the list, which is empty
        /// when the display or its configurations could not be had.
        /// </summary>
        static PixelFormatDescriptor[] formats;
        /// <summary>
        /// samples[i] belongs to formats[i]. It is kept apart because the descriptor has no field
        /// for it.
        /// </summary>
        static int[] samples;

        // Read once from a display connection of its own.
        static PixelFormatDescriptor[] Formats
        {
            get
            {
                // Any non-null cache, even an empty one, ends the work, so a failed read is not
                // tried again.
                if (formats != null)
                    return formats;
                // Empty arrays are stored before any native call, so each early return below
                // leaves a valid, empty list.
                formats = new PixelFormatDescriptor[0];
                samples = new int[0];
                // A zero name opens the display named by the DISPLAY environment variable.
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                if (display == IntPtr.Zero)
                    return formats;
                int count;
                // count is the length of the returned array of configuration pointers.
                IntPtr configs = glXGetFBConfigs(display, XDefaultScreen(display), out count);
                if (configs == IntPtr.Zero)
                    return formats;
                formats = new PixelFormatDescriptor[count];
                samples = new int[count];
                for (int i = 0; i < count; i++)
                {
                    // configs is a C array of pointers. Entry i sits i pointer-widths from its
                    // start.
                    IntPtr config = Marshal.ReadIntPtr(configs, i * IntPtr.Size);
                    // Reads one attribute and keeps it as a byte to fit the descriptor fields.
                    // Values above 255 keep only their low 8 bits.
                    Func<int, byte> get = attribute =>
                    {
                        int value;
                        glXGetFBConfigAttrib(display, config, attribute, out value);
                        return (byte)value;
                    };
                    int drawable, render, caveat;
                    glXGetFBConfigAttrib(display, config, GLX_DRAWABLE_TYPE, out drawable);
                    glXGetFBConfigAttrib(display, config, GLX_RENDER_TYPE, out render);
                    glXGetFBConfigAttrib(display, config, GLX_CONFIG_CAVEAT, out caveat);
                    // The sample count is read straight into the int array, so it is not cut to a
                    // byte.
                    glXGetFBConfigAttrib(display, config, GLX_SAMPLES, out samples[i]);
                    PixelFormatDescriptor pfd = new PixelFormatDescriptor();
                    // PFD_SUPPORT_OPENGL is set for every configuration. The other bits each come
                    // from one GLX attribute.
                    pfd.dwFlags = PixelFormatDescriptor.PFD_SUPPORT_OPENGL
                        | ((drawable & GLX_WINDOW_BIT) != 0 ? PixelFormatDescriptor.PFD_DRAW_TO_WINDOW : 0)
                        | (get(GLX_DOUBLEBUFFER) != 0 ? PixelFormatDescriptor.PFD_DOUBLEBUFFER : 0)
                        | (get(GLX_STEREO) != 0 ? PixelFormatDescriptor.PFD_STEREO : 0)
                        | (caveat == GLX_SLOW_CONFIG ? PixelFormatDescriptor.PFD_GENERIC_FORMAT : 0);
                    // A configuration that can render RGBA is type 0. Any other is type 1.
                    pfd.PixelType = (byte)((render & GLX_RGBA_BIT) != 0 ? 0 : 1);
                    pfd.ColorBits = get(GLX_BUFFER_SIZE);
                    pfd.RedBits = get(GLX_RED_SIZE);
                    pfd.GreenBits = get(GLX_GREEN_SIZE);
                    pfd.BlueBits = get(GLX_BLUE_SIZE);
                    pfd.AlphaBits = get(GLX_ALPHA_SIZE);
                    // The channels are packed blue lowest, then green, red and alpha.
                    pfd.GreenShift = pfd.BlueBits;
                    // With 8 bits each for blue, green and red, GreenShift is 8, RedShift 16 and
                    // AlphaShift 24.
                    pfd.RedShift = (byte)(pfd.BlueBits + pfd.GreenBits);
                    pfd.AlphaShift = (byte)(pfd.RedShift + pfd.RedBits);
                    pfd.AccumRedBits = get(GLX_ACCUM_RED_SIZE);
                    pfd.AccumGreenBits = get(GLX_ACCUM_GREEN_SIZE);
                    pfd.AccumBlueBits = get(GLX_ACCUM_BLUE_SIZE);
                    pfd.AccumAlphaBits = get(GLX_ACCUM_ALPHA_SIZE);
                    // The sum is stored in a byte. For example, 16 bits per channel gives 64.
                    pfd.AccumBits = (byte)(pfd.AccumRedBits + pfd.AccumGreenBits + pfd.AccumBlueBits + pfd.AccumAlphaBits);
                    pfd.DepthBits = get(GLX_DEPTH_SIZE);
                    pfd.StencilBits = get(GLX_STENCIL_SIZE);
                    pfd.AuxBuffers = get(GLX_AUX_BUFFERS);
                    formats[i] = pfd;
                }
                // Freed only after the loop, because each config pointer was read from this array.
                XFree(configs);
                return formats;
            }
        }

        /// <summary>
        /// Reading the count loads the formats on first use.
        /// </summary>
        internal static int Count
        {
            get { return Formats.Length; }
        }

        /// <summary>Copies format number index (from 1) into pfd; false when there is none.</summary>
        internal static bool Describe(int index, PixelFormatDescriptor pfd)
        {
            // Format numbers run from 1 to Count, so 0 and anything past the end are rejected.
            if (index < 1 || index > Count)
                return false;
            PixelFormatDescriptor f = Formats[index - 1];
            // Copies every non-constant field, Size and Version included, by reflection. The
            // IsLiteral test skips the PFD_ constants.
            foreach (System.Reflection.FieldInfo field in typeof(PixelFormatDescriptor).GetFields())
                if (!field.IsLiteral)
                    field.SetValue(pfd, field.GetValue(f));
            return true;
        }

        /// <summary>
        /// The number of the format closest to pfd: one with its type and window, OpenGL,
        /// double-buffer and stereo flags, the nearest colour bits, and at least its depth and
        /// stencil bits with the fewest to spare; 0 when none has them.
        /// </summary>
        internal static int Choose(PixelFormatDescriptor pfd)
        {
            // Only these four flag bits must match exactly. PFD_GENERIC_FORMAT and any other bits
            // in the request are ignored.
            const int needed = PixelFormatDescriptor.PFD_DRAW_TO_WINDOW | PixelFormatDescriptor.PFD_SUPPORT_OPENGL
                | PixelFormatDescriptor.PFD_DOUBLEBUFFER | PixelFormatDescriptor.PFD_STEREO;
            // best stays 0 when no format passes the filters, which tells the caller that none was
            // found.
            int best = 0, bestCost = int.MaxValue;
            for (int i = 0; i < Count; i++)
            {
                PixelFormatDescriptor f = Formats[i];
                if (f.PixelType != pfd.PixelType || (f.dwFlags & needed) != (pfd.dwFlags & needed))
                    continue;
                // Depth, stencil and alpha may exceed the request but never fall short of it.
                if (f.DepthBits < pfd.DepthBits || f.StencilBits < pfd.StencilBits || f.AlphaBits < pfd.AlphaBits)
                    continue;
                // A colour-bit difference weighs 64 per bit, surplus depth 4 per bit, surplus
                // stencil 1, and accumulation bits and samples count as they are. For a request of
                // 32 colour, 24 depth and 8 stencil bits: a 24/24/8 format with no extras costs
                // 512, while a 32/32/8 format with 64 accumulation bits and 4 samples costs
                // 32+64+4 = 100 and wins.
                int cost = Math.Abs(f.ColorBits - pfd.ColorBits) * 64 + (f.DepthBits - pfd.DepthBits) * 4
                    + (f.StencilBits - pfd.StencilBits) + f.AccumBits + samples[i];
                // The comparison is strict, so among equal costs the lowest-numbered format is
                // kept.
                if (cost < bestCost)
                {
                    // The loop index is from 0, but format numbers are from 1.
                    best = i + 1;
                    bestCost = cost;
                }
            }
            return best;
        }

        /// <summary>The OpenTK mode of format number index.</summary>
        internal static GraphicsMode Mode(int index)
        {
            // index is not checked here. SetPixelFormat checks the range before calling.
            PixelFormatDescriptor f = Formats[index - 1];
            // A double-buffered format gives OpenTK 2 buffers, and any other gives 1.
            return new GraphicsMode(new ColorFormat(f.RedBits, f.GreenBits, f.BlueBits, f.AlphaBits), f.DepthBits, f.StencilBits,
                samples[index - 1], new ColorFormat(f.AccumRedBits, f.AccumGreenBits, f.AccumBlueBits, f.AccumAlphaBits),
                (f.dwFlags & PixelFormatDescriptor.PFD_DOUBLEBUFFER) != 0 ? 2 : 1, (f.dwFlags & PixelFormatDescriptor.PFD_STEREO) != 0);
        }
    }
}
