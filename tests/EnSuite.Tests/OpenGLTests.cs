/*
 * Checks OpenGL on WinForms windows in two ways. First, an OpenTK GLControl made current on a
 * shown form must report version 3.3 or later. Second, the product's CompatibilityProfileContext
 * on a user control is cleared to red and then draws a white 'W' from a font outline display list,
 * and both results are read back with ReadPixels. Each form is shown before any context is made,
 * so the window handles exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.DisplayUtility;
using DRARINIX.OpenGL;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using Xunit;

namespace EnSuite.Tests
{
    // OpenGL on a WinForms window under Xvfb, through the X11 GLControl stand-in.
    public class OpenGLTests
    {
        [Fact]
        public void GLControlOnAFormGivesVersion33OrLater()
        {
            using (Form form = new Form())
            using (GLControl control = new GLControl(GraphicsMode.Default, 1, 0, (GraphicsContextFlags)2))
            {
                form.Controls.Add(control);
                form.Show();
                Assert.True(control.IsHandleCreated);
                control.MakeCurrent();
                // Version 4.5 gives 4*10+5 = 45 and passes, while 3.2 gives 32 and fails.
                Assert.True(GL.GetInteger(GetPName.MajorVersion) * 10 + GL.GetInteger(GetPName.MinorVersion) >= 33);
            }
        }

        // The immediate-mode context of the display control: a WGL context on the control's window,
        // drawn into through the legacy wrapper (a clear colour, then the outline glyph of a font
        // selected into the window's device context).
        [Fact]
        public void CompatibilityProfileContextDrawsThroughTheLegacyWrapper()
        {
            using (Form form = new Form())
            using (UserControl control = new UserControl())
            using (Font font = new Font(FontFamily.GenericSansSerif, 12))
            {
                control.Size = new Size(64, 32);
                form.Controls.Add(control);
                form.Show();
                CompatibilityProfileContext context = new CompatibilityProfileContext(control, 32, 24, 8);
                Assert.NotEqual(0, context.RC);
                // This holds 64 × 32 pixels at four RGBA bytes each, 8192 bytes in all, and both
                // reads reuse it.
                byte[] pixels = new byte[64 * 32 * 4];
                gl.ClearColor(1, 0, 0, 1);
                gl.Clear(gl.COLOR_BUFFER_BIT);
                gl.ReadPixels(0, 0, 64, 32, (int)PixelFormat.Rgba, gl._GL_UNSIGNED_BYTE, pixels);
                // ReadPixels starts at the lower-left corner, so bytes 0 to 3 are that pixel's
                // RGBA after the red clear.
                Assert.Equal(new byte[] { 255, 0, 0, 255 }, new[] { pixels[0], pixels[1], pixels[2], pixels[3] });

                int dc = context.DC;
                Windows.SelectObject(dc, font.ToHfont());
                wgl.GLYPHMETRICSFLOAT[] metrics = new wgl.GLYPHMETRICSFLOAT[1];
                // Builds one display list, numbered 100, from the outline of 'W' in the font just
                // selected into the context's device context, and fills metrics[0] with its
                // metrics.
                Assert.True(wgl.UseFontOutlines((IntPtr)dc, 'W', 1, 100, 0, 0, 1, metrics));
                Assert.InRange(metrics[0].gmfCellIncX, 0.5f, 1.5f);
                gl.Viewport(0, 0, 64, 32);
                gl.MatrixMode(gl.PROJECTION);
                gl.LoadIdentity();
                // 64 pixels over x 0..2 and 32 pixels over y -0.25..0.75 give 32 pixels per unit
                // on both axes, so a glyph about one unit wide covers roughly half the width.
                gl.Ortho(0, 2, -0.25, 0.75, -1, 1);
                gl.MatrixMode(gl.MODELVIEW);
                gl.LoadIdentity();
                gl.Color3f(1, 1, 1);
                gl.CallList(100);
                gl.ReadPixels(0, 0, 64, 32, (int)PixelFormat.Rgba, gl._GL_UNSIGNED_BYTE, pixels);
                int white = 0;
                // Counts pixels whose green byte is 255. The red background has green 0, so only
                // the white glyph counts.
                for (int i = 0; i < pixels.Length; i += 4)
                    if (pixels[i + 1] == 255)
                        white++;
                // The glyph must cover at least 50 pixels and at most 1024, which is half of the
                // 2048 read.
                Assert.InRange(white, 50, 64 * 32 / 2);
                context.Dispose();
            }
        }
    }
}
