using System;
using OpenTK;
using OpenTK.Graphics;

namespace DRARINIX.OpenGL
{
    /// <summary>
    /// The rendering-context and font calls of WGL, in their nearest form for Mono on X11: a
    /// rendering context is an OpenTK context (compatibility profile) on the window of the device
    /// context, made through the GLControl of that window system, and fonts become display lists
    /// from the glyphs of System.Drawing.
    /// </summary>
    public static class wgl
    {
        /// <summary>The size of a glyph, in units of the font's em height.</summary>
        public struct GLYPHMETRICSFLOAT
        {
            public float gmfBlackBoxY;
            public float gmfCellIncX;
        }

        /// <summary>
        /// A rendering context on the window of the device context, with the pixel format set
        /// on it; 0 when none can be made. It is not made current.
        /// </summary>
        public static int CreateContext(int hdc)
        {
            DeviceContext dc = DeviceContext.Get(hdc);
            if (dc == null || dc.Window == null)
                return 0;
            IGLControl window = new GLControlFactory().CreateGLControl(dc.PixelFormat ?? GraphicsMode.Default, dc.Window);
            IGraphicsContext context = window.CreateContext(1, 0, GraphicsContextFlags.Default);
            if (context == null)
                return 0;
            // The GL entry points of OpenTK are loaded while the new context is current.
            RenderingContext previous = RenderingContext.Current;
            RenderingContext rc = new RenderingContext(context, window);
            rc.MakeCurrent();
            ((IGraphicsContextInternal)context).LoadAll();
            if (previous != null && RenderingContext.All.ContainsKey(previous.Handle))
                previous.MakeCurrent();
            else
                MakeCurrent(hdc, 0);
            return rc.Handle;
        }

        /// <summary>
        /// Makes the rendering context current on this thread, drawing to the window of the
        /// device context; hglrc 0 makes none current.
        /// </summary>
        public static bool MakeCurrent(int hdc, int hglrc)
        {
            if (hglrc == 0)
            {
                if (RenderingContext.Current != null)
                    RenderingContext.Current.Context.MakeCurrent(null);
                RenderingContext.Current = null;
                return true;
            }
            RenderingContext rc = RenderingContext.Get(hglrc);
            if (rc == null)
                return false;
            rc.MakeCurrent();
            DeviceContext dc = DeviceContext.Get(hdc);
            if (dc != null)
                dc.Current = rc;
            return true;
        }

        public static bool DeleteContext(int hglrc)
        {
            RenderingContext rc = RenderingContext.Get(hglrc);
            if (rc == null)
                return false;
            if (RenderingContext.Current == rc)
                RenderingContext.Current = null;
            RenderingContext.All.Remove(hglrc);
            rc.Context.Dispose();
            rc.Window.WindowInfo.Dispose();
            return true;
        }

        /// <summary>
        /// True when the two contexts share display lists: OpenTK makes every context sharing
        /// with those made before it (GraphicsContext.ShareContexts).
        /// </summary>
        public static bool ShareLists(int hglrc1, int hglrc2)
        {
            return GraphicsContext.ShareContexts && RenderingContext.Get(hglrc1) != null && RenderingContext.Get(hglrc2) != null;
        }

        /// <summary>
        /// Makes display lists listBase.. of bitmaps of the characters first.. in the font of the
        /// device context; each draws at the raster position and moves it on by the character.
        /// </summary>
        public static bool UseFontBitmaps(IntPtr hdc, int first, int count, int listBase)
        {
            DeviceContext dc = DeviceContext.Get(hdc.ToInt32());
            if (dc == null)
                return false;
            FontGlyphs.Bitmaps(dc.SelectedFont, first, count, listBase);
            return true;
        }

        /// <summary>
        /// Makes display lists listBase.. of the outlines of the characters first.. in the font
        /// of the device context, one em high, as filled polygons (format 1) or line loops
        /// (format 0); each moves on by the character. deviation is the largest distance of the
        /// chords from the curves, in ems (0 for a default); the glyphs are flat, so extrusion is
        /// not used. metrics, when given, gets the size of each glyph.
        /// </summary>
        public static bool UseFontOutlines(IntPtr hdc, int first, int count, int listBase, float deviation, float extrusion, int format, GLYPHMETRICSFLOAT[] metrics)
        {
            DeviceContext dc = DeviceContext.Get(hdc.ToInt32());
            if (dc == null)
                return false;
            FontGlyphs.Outlines(dc.SelectedFont, first, count, listBase, deviation, format == 1, metrics);
            return true;
        }
    }
}
