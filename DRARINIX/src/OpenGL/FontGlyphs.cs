/*
 * Compiles one GL display list per character, numbered listBase plus the character's offset from
 * first, for a run of consecutive characters of a font. Bitmaps draws each character with
 * System.Drawing into a one-bit image and compiles a glBitmap call that also moves the raster
 * position by the advance. Outlines traces each character as a path at an em of 1000 pixels,
 * flattens it, and compiles either triangles from the GLU tessellator or line loops. Each outline
 * list ends with a translation by the advance, so lists called in sequence lay out a string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.InteropServices;

namespace DRARINIX.OpenGL
{
    /// <summary>
    /// Display lists of the glyphs of a font, drawn by System.Drawing: bitmaps for raster text
    /// and outlines, cut into triangles by the GLU tessellator, for text in model space.
    /// </summary>
    internal static class FontGlyphs
    {
        [DllImport("opengl32.dll")] static extern void glBitmap(int width, int height, float xorig, float yorig, float xmove, float ymove, byte[] bitmap);
        [DllImport("opengl32.dll")] static extern void glVertex3dv(IntPtr v);
        [DllImport("glu32.dll")] static extern IntPtr gluNewTess();
        [DllImport("glu32.dll")] static extern void gluDeleteTess(IntPtr tess);
        [DllImport("glu32.dll")] static extern void gluTessCallback(IntPtr tess, int which, IntPtr callback);
        [DllImport("glu32.dll")] static extern void gluTessProperty(IntPtr tess, int which, double value);
        [DllImport("glu32.dll")] static extern void gluTessNormal(IntPtr tess, double x, double y, double z);
        [DllImport("glu32.dll")] static extern void gluTessBeginPolygon(IntPtr tess, IntPtr data);
        [DllImport("glu32.dll")] static extern void gluTessBeginContour(IntPtr tess);
        [DllImport("glu32.dll")] static extern void gluTessVertex(IntPtr tess, IntPtr coords, IntPtr data);
        [DllImport("glu32.dll")] static extern void gluTessEndContour(IntPtr tess);
        [DllImport("glu32.dll")] static extern void gluTessEndPolygon(IntPtr tess);

        const int GLU_TESS_BEGIN = 100100, GLU_TESS_VERTEX = 100101, GLU_TESS_END = 100102, GLU_TESS_COMBINE = 100105;
        const int GLU_TESS_WINDING_RULE = 100140, GLU_TESS_WINDING_NONZERO = 100131;
        // Outlines are traced at this em size, then scaled to one em.
        const float EmUnits = 1000f;

        delegate void BeginCallback(int type);
        delegate void VertexCallback(IntPtr data);
        delegate void EndCallback();
        delegate void CombineCallback(IntPtr coords, IntPtr vertexData, IntPtr weights, IntPtr outData);

        // Kept alive for as long as GLU may call them.
        static readonly BeginCallback onBegin = type => gl.Begin(type);
        /// <summary>
        /// GLU passes the vertex callback the data pointer given to gluTessVertex, which
        /// DrawOutline sets to the coordinates themselves, so glVertex3dv can take it directly.
        /// </summary>
        static readonly VertexCallback onVertex = glVertex3dv;
        static readonly EndCallback onEnd = gl.End;
        static readonly CombineCallback onCombine = Combine;
        /// <summary>
        /// Vertices that Combine allocates while one glyph is tessellated; DrawOutline frees and
        /// clears them once that glyph is done.
        /// </summary>
        static readonly List<IntPtr> combined = new List<IntPtr>();

        static StringFormat Typographic()
        {
            // This is a clone, so the shared generic format stays unchanged; measuring trailing
            // spaces gives a space its real advance instead of zero.
            StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone();
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            return format;
        }

        internal static void Bitmaps(Font font, int first, int count, int listBase)
        {
            FontFamily family = font.FontFamily;
            // Points become pixels at 96 per inch, so a 12-point font gives an em of 16 pixels;
            // ascent and descent are the family's design values scaled to that em.
            float em = font.SizeInPoints * 96 / 72;
            float ascent = em * family.GetCellAscent(font.Style) / family.GetEmHeight(font.Style);
            float descent = em * family.GetCellDescent(font.Style) / family.GetEmHeight(font.Style);
            int height = Math.Max(1, (int)Math.Ceiling(ascent + descent));
            using (Font pixelFont = new Font(family, em, font.Style, GraphicsUnit.Pixel))
            using (StringFormat format = Typographic())
            using (Bitmap measure = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(measure))
            {
                for (int i = 0; i < count; i++)
                {
                    string text = ((char)(first + i)).ToString();
                    float advance = g.MeasureString(text, pixelFont, PointF.Empty, format).Width;
                    // The image is at least 1 pixel wide, since a Bitmap cannot be zero wide,
                    // while the unrounded advance still moves the raster position.
                    int width = Math.Max(1, (int)Math.Ceiling(advance));
                    // Rows go bottom up, 1 bit a pixel, most significant bit first, each row
                    // padded to 4 bytes (GL's default unpack alignment).
                    int stride = (width + 31) / 32 * 4;
                    byte[] bits = new byte[stride * height];
                    using (Bitmap glyph = new Bitmap(width, height))
                    using (Graphics gg = Graphics.FromImage(glyph))
                    {
                        // Black text on white with single-bit grid fitting leaves each pixel fully
                        // on or off, so the brightness test below gives a sharp glyph.
                        gg.Clear(Color.White);
                        gg.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                        gg.DrawString(text, pixelFont, Brushes.Black, 0, 0, format);
                        // Row y of the bits comes from image row height - 1 - y, because GDI
                        // counts rows from the top; pixel x sets bit 7 - x % 8 of byte x / 8.
                        for (int y = 0; y < height; y++)
                            for (int x = 0; x < width; x++)
                                if (glyph.GetPixel(x, height - 1 - y).GetBrightness() < 0.5f)
                                    bits[y * stride + x / 8] |= (byte)(0x80 >> (x % 8));
                    }
                    gl.NewList((uint)(listBase + i), gl.COMPILE);
                    // The origin is raised by the descent, so the raster position marks the
                    // baseline and the bottom row lies descent pixels below it.
                    glBitmap(width, height, 0, descent, advance, 0, bits);
                    gl.EndList();
                }
            }
        }

        internal static void Outlines(Font font, int first, int count, int listBase, float deviation, bool polygons, wgl.GLYPHMETRICSFLOAT[] metrics)
        {
            FontFamily family = font.FontFamily;
            FontStyle style = font.Style;
            float ascent = EmUnits * family.GetCellAscent(style) / family.GetEmHeight(style);
            IntPtr tess = gluNewTess();
            gluTessCallback(tess, GLU_TESS_BEGIN, Marshal.GetFunctionPointerForDelegate(onBegin));
            gluTessCallback(tess, GLU_TESS_VERTEX, Marshal.GetFunctionPointerForDelegate(onVertex));
            gluTessCallback(tess, GLU_TESS_END, Marshal.GetFunctionPointerForDelegate(onEnd));
            gluTessCallback(tess, GLU_TESS_COMBINE, Marshal.GetFunctionPointerForDelegate(onCombine));
            // The nonzero rule matches the winding fill mode of the path, and the fixed +z normal
            // spares GLU from computing one for the flat outline.
            gluTessProperty(tess, GLU_TESS_WINDING_RULE, GLU_TESS_WINDING_NONZERO);
            gluTessNormal(tess, 0, 0, 1);
            try
            {
                using (Font emFont = new Font(family, EmUnits, style, GraphicsUnit.Pixel))
                using (StringFormat format = Typographic())
                using (Bitmap measure = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(measure))
                using (Matrix identity = new Matrix())
                {
                    for (int i = 0; i < count; i++)
                    {
                        string text = ((char)(first + i)).ToString();
                        float advance = g.MeasureString(text, emFont, PointF.Empty, format).Width / EmUnits;
                        using (GraphicsPath path = new GraphicsPath(FillMode.Winding))
                        {
                            path.AddString(text, family, (int)style, EmUnits, PointF.Empty, format);
                            // The flattening tolerance is the deviation in ems scaled to the
                            // 1000-pixel em, so 0.01 allows 10 pixels; a deviation of zero or less
                            // uses 5 pixels, a two-hundredth of an em. A glyph without points,
                            // such as a space, skips this step and its list holds only the
                            // advance.
                            if (path.PointCount > 0)
                                path.Flatten(identity, deviation > 0 ? deviation * EmUnits : EmUnits / 200);
                            gl.NewList((uint)(listBase + i), gl.COMPILE);
                            if (path.PointCount > 0)
                                DrawOutline(tess, path.PathPoints, path.PathTypes, ascent, polygons);
                            // The translation is compiled into the list, so each call moves the
                            // next glyph on by its advance, for example 0.556 for a measured width
                            // of 556.
                            gl.Translatef(advance, 0, 0);
                            gl.EndList();
                            // Only the advance and the black-box height are filled, both in ems;
                            // metrics may be null or shorter than count, and glyphs past its end
                            // are then not recorded.
                            if (metrics != null && i < metrics.Length)
                            {
                                metrics[i].gmfCellIncX = advance;
                                metrics[i].gmfBlackBoxY = path.PointCount > 0 ? path.GetBounds().Height / EmUnits : 0;
                            }
                        }
                    }
                }
            }
            finally
            {
                gluDeleteTess(tess);
            }
        }

        // The figures of a flattened path, y turned up from the baseline and scaled to one em.
        static void DrawOutline(IntPtr tess, PointF[] points, byte[] types, float ascent, bool polygons)
        {
            // One unmanaged block holds every point and stays allocated until gluTessEndPolygon,
            // since GLU keeps the pointers given to gluTessVertex until then.
            IntPtr vertices = Marshal.AllocHGlobal(points.Length * 3 * sizeof(double));
            try
            {
                for (int k = 0; k < points.Length; k++)
                {
                    // GDI's y grows down from the top of the cell, so ascent - y is the height
                    // above the baseline: with an ascent of 905, y 905 lands on 0 and y 200 on
                    // 0.705.
                    Marshal.Copy(new double[] { points[k].X / EmUnits, (ascent - points[k].Y) / EmUnits, 0 }, 0, vertices + k * 3 * sizeof(double), 3);
                }
                if (polygons)
                    gluTessBeginPolygon(tess, IntPtr.Zero);
                for (int start = 0; start < points.Length;)
                {
                    int end = start + 1;
                    // A figure runs from its Start point up to the next Start point; the mask
                    // drops the close-subpath and marker flags from the type.
                    while (end < points.Length && (types[end] & (byte)PathPointType.PathTypeMask) != (byte)PathPointType.Start)
                        end++;
                    // For filled text each figure becomes a contour, so holes wound against the
                    // outer figure stay open; otherwise each figure is drawn as a closed line
                    // loop.
                    if (polygons)
                    {
                        gluTessBeginContour(tess);
                        for (int k = start; k < end; k++)
                        {
                            IntPtr vertex = vertices + k * 3 * sizeof(double);
                            gluTessVertex(tess, vertex, vertex);
                        }
                        gluTessEndContour(tess);
                    }
                    else
                    {
                        gl.Begin(gl.LINE_LOOP);
                        for (int k = start; k < end; k++)
                            glVertex3dv(vertices + k * 3 * sizeof(double));
                        gl.End();
                    }
                    start = end;
                }
                if (polygons)
                    gluTessEndPolygon(tess);
            }
            finally
            {
                Marshal.FreeHGlobal(vertices);
                foreach (IntPtr vertex in combined)
                    Marshal.FreeHGlobal(vertex);
                combined.Clear();
            }
        }

        // A new vertex where edges cross: a copy of the crossing point.
        static void Combine(IntPtr coords, IntPtr vertexData, IntPtr weights, IntPtr outData)
        {
            // Only the coordinates are copied into new unmanaged memory, and the weights go unused
            // because the vertices carry no other data. The block is recorded in combined so that
            // DrawOutline can free it.
            IntPtr vertex = Marshal.AllocHGlobal(3 * sizeof(double));
            double[] xyz = new double[3];
            Marshal.Copy(coords, xyz, 0, 3);
            Marshal.Copy(xyz, 0, vertex, 3);
            combined.Add(vertex);
            Marshal.WriteIntPtr(outData, vertex);
        }
    }
}
