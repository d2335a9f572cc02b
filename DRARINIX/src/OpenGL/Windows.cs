using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace DRARINIX.OpenGL
{
    /// <summary>
    /// The device-context, pixel-format, library and font calls of Windows that GL needs, in
    /// their nearest form for Mono on X11: a window's device context is its handle, pixel formats
    /// are the display's GLX configurations, and a font handle is the GDI+ font of Mono's
    /// System.Drawing (what Font.ToHfont returns there).
    /// </summary>
    public static class Windows
    {
        [DllImport("libdl.so.2")] static extern IntPtr dlopen(string file, int mode);
        [DllImport("gdiplus.dll")] static extern int GdipGetFamily(IntPtr font, out IntPtr family);
        [DllImport("gdiplus.dll", CharSet = CharSet.Unicode)] static extern int GdipGetFamilyName(IntPtr family, StringBuilder name, int language);
        [DllImport("gdiplus.dll")] static extern int GdipGetFontSize(IntPtr font, out float size);
        [DllImport("gdiplus.dll")] static extern int GdipGetFontStyle(IntPtr font, out int style);
        [DllImport("gdiplus.dll")] static extern int GdipGetFontUnit(IntPtr font, out int unit);

        const int RTLD_NOW = 2;
        static readonly List<IntPtr> libraries = new List<IntPtr>();

        /// <summary>The device context of the window (of the screen for 0).</summary>
        public static int GetDC(int hWnd)
        {
            return DeviceContext.Open(hWnd);
        }

        public static int ReleaseDC(int hWnd, int hDC)
        {
            return DeviceContext.All.Remove(hDC) ? 1 : 0;
        }

        public static int ChoosePixelFormat(int hDC, PixelFormatDescriptor pfd)
        {
            return PixelFormats.Choose(pfd);
        }

        /// <summary>
        /// Fills pfd with pixel format iPixelFormat (from 1) and returns how many formats there
        /// are.
        /// </summary>
        public static int DescribePixelFormat(int hDC, int iPixelFormat, short nBytes, PixelFormatDescriptor pfd)
        {
            PixelFormats.Describe(iPixelFormat, pfd);
            return PixelFormats.Count;
        }

        /// <summary>
        /// Gives the window of the device context pixel format iPixelFormat; its rendering
        /// contexts are made with that format.
        /// </summary>
        public static bool SetPixelFormat(int hDC, int iPixelFormat, PixelFormatDescriptor pfd)
        {
            DeviceContext dc = DeviceContext.Get(hDC);
            if (dc == null || iPixelFormat < 1 || iPixelFormat > PixelFormats.Count)
                return false;
            dc.PixelFormat = PixelFormats.Mode(iPixelFormat);
            return true;
        }

        /// <summary>Shows what the rendering context current on the device context has drawn.</summary>
        public static bool SwapBuffers(int hDC)
        {
            DeviceContext dc = DeviceContext.Get(hDC);
            if (dc == null || dc.Current == null || !RenderingContext.All.ContainsKey(dc.Current.Handle))
                return false;
            dc.Current.Context.SwapBuffers();
            return true;
        }

        /// <summary>
        /// Loads a shared library (the GL and GLU libraries of Windows by their Linux names) and
        /// returns its number from 1, or 0 when it cannot be loaded.
        /// </summary>
        public static int LoadLibrary(string lpFileName)
        {
            string name = lpFileName.ToLowerInvariant();
            if (name == "opengl32.dll" || name == "opengl32")
                lpFileName = "libGL.so.1";
            else if (name == "glu32.dll" || name == "glu32")
                lpFileName = "libGLU.so.1";
            IntPtr handle = dlopen(lpFileName, RTLD_NOW);
            if (handle == IntPtr.Zero)
                return 0;
            libraries.Add(handle);
            return libraries.Count;
        }

        /// <summary>
        /// Selects the font hgdiobj into the device context and returns the font selected before.
        /// </summary>
        public static IntPtr SelectObject(int hdc, IntPtr hgdiobj)
        {
            DeviceContext dc = DeviceContext.Get(hdc);
            if (dc == null)
                return IntPtr.Zero;
            IntPtr previous = dc.FontHandle;
            dc.FontHandle = hgdiobj;
            dc.Font = FontOf(hgdiobj);
            return previous;
        }

        /// <summary>
        /// Frees a font handle: device contexts holding it go back to the default font. The
        /// GDI+ font itself belongs to its Font object.
        /// </summary>
        public static bool DeleteObject(IntPtr hObject)
        {
            foreach (DeviceContext dc in DeviceContext.All.Values)
            {
                if (dc.FontHandle == hObject)
                {
                    dc.FontHandle = IntPtr.Zero;
                    dc.Font = null;
                }
            }
            return hObject != IntPtr.Zero;
        }

        // The family, size, style and unit of a GDI+ font, read while its Font object lives.
        static Font FontOf(IntPtr gdipFont)
        {
            IntPtr family;
            float size;
            int style, unit;
            StringBuilder name = new StringBuilder(64);
            if (gdipFont == IntPtr.Zero || GdipGetFamily(gdipFont, out family) != 0 || GdipGetFamilyName(family, name, 0) != 0
                || GdipGetFontSize(gdipFont, out size) != 0 || GdipGetFontStyle(gdipFont, out style) != 0 || GdipGetFontUnit(gdipFont, out unit) != 0)
                return null;
            return new Font(name.ToString(), size, (FontStyle)style, (GraphicsUnit)unit);
        }
    }
}
