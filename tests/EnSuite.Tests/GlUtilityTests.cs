/*
 * Tests GlUtility's picking and 2D text helpers on a legacy OpenGL context created for a 64 x 64
 * user control in a shown form. Show creates the control, and View sets the viewport and an
 * orthographic projection, so that mouse pixels map to simple model coordinates. Both tests
 * dispose the context before the form through nested using blocks.
 */
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.DisplayUtility;
using DRARINIX.OpenGL;
using Xunit;

namespace EnSuite.Tests
{
    // The fixed-function display utilities on the immediate-mode context of a control, under Xvfb.
    public class GlUtilityTests
    {
        // A 64 x 64 view of the cube -1..1, looking down -Z.
        private static void View(Control control)
        {
            gl.Viewport(0, 0, control.Width, control.Height);
            gl.MatrixMode(gl.PROJECTION);
            gl.LoadIdentity();
            // With x and y spanning -1..1 over 64 pixels, pixel 16 from the left maps to x = 16 /
            // 64 * 2 - 1 = -0.5, and pixel 32 from the top maps to y = 0.
            gl.Ortho(-1, 1, -1, 1, -1, 1);
            gl.MatrixMode(gl.MODELVIEW);
            gl.LoadIdentity();
        }

        private static UserControl Show(Form form)
        {
            UserControl control = new UserControl();
            // The 64 x 64 size is what the pixel-to-model arithmetic and the pixel buffer in the
            // tests assume.
            control.Size = new Size(64, 64);
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        [Fact]
        public void PickAtAMousePointGivesTheRayAndTheDepthPointOnTheModel()
        {
            using (Form form = new Form())
            using (CompatibilityProfileContext context = new CompatibilityProfileContext(Show(form), 32, 24, 8))
            {
                View(form.Controls[0]);
                gl.ClearDepth(1);
                gl.Clear(gl.COLOR_BUFFER_BIT | gl.DEPTH_BUFFER_BIT);
                // The depth test writes the quad's depth into the depth buffer, which
                // GetGl3dPickPosition reads back at the mouse point.
                gl.Enable(gl.DEPTH_TEST);
                gl.DepthFunc(gl._GL_LESS);
                // The quad covers x from -1 to 0 at z = 0.5, so the mouse point at x = -0.5 lies
                // on it.
                gl.Begin(gl.QUADS);
                gl.Vertex3d(-1, -1, 0.5);
                gl.Vertex3d(0, -1, 0.5);
                gl.Vertex3d(0, 1, 0.5);
                gl.Vertex3d(-1, 1, 0.5);
                gl.End();

                // The mouse at (16, 32) from the top left, over the quad.
                PickingRay ray;
                GlUtility.GetPickingRay(new Point(16, 32), out ray, new double[3]);
                // The expected ray starts at (-0.5, 0, -1) and points along +Z, through the quad.
                Assert.Equal(new[] { -0.5, 0, -1, 0, 0, 1 }, new[] { ray.ptX, ray.ptY, ray.ptZ, ray.dirX, ray.dirY, ray.dirZ }, new Close(1e-6));
                double[] position = new double[3];
                GlUtility.GetGl3dPickPosition(16, 32, null, ref position);
                Assert.Equal(new[] { -0.5, 0, 0.5 }, position, new Close(1e-4));
            }
        }

        [Fact]
        public void TextListsOfTheViewFontDrawAString()
        {
            using (Form form = new Form())
            using (CompatibilityProfileContext context = new CompatibilityProfileContext(Show(form), 32, 24, 8))
            {
                View(form.Controls[0]);
                gl.ClearColor(0, 0, 0, 1);
                gl.Clear(gl.COLOR_BUFFER_BIT);
                // The list base is set before Setup2DText builds the font's display lists for the
                // context's device context.
                GlUtility.GL_2D_LISTBASE = 1000;
                GlUtility.Setup2DText(context.DC);
                gl.Color3f(1, 1, 1);
                // The string starts near the left edge, just below the middle, so two glyphs fit
                // inside the 64-pixel width.
                GlUtility.DisplayString(new[] { -0.9, -0.2, 0 }, "EW");
                byte[] pixels = new byte[64 * 64 * 4];
                // RGBA bytes, four per pixel, read from the bottom-left corner; only the red byte
                // of each pixel is tested.
                gl.ReadPixels(0, 0, 64, 64, (int)OpenTK.Graphics.OpenGL.PixelFormat.Rgba, gl._GL_UNSIGNED_BYTE, pixels);
                int lit = 0;
                for (int i = 0; i < pixels.Length; i += 4)
                    if (pixels[i] == 255)
                        lit++;
                // At least 20 white pixels show text was drawn, and at most 1024, a quarter of the
                // 4096 pixels, rule out a view filled white.
                Assert.InRange(lit, 20, 64 * 64 / 4);
            }
        }

        /// <summary>
        /// Lets Assert.Equal compare double sequences within a tolerance.
        /// </summary>
        private class Close : System.Collections.Generic.IEqualityComparer<double>
        {
            private readonly double tolerance;

            public Close(double tolerance)
            {
                this.tolerance = tolerance;
            }

            /// <summary>
            /// Strict: a difference exactly equal to the tolerance counts as unequal.
            /// </summary>
            public bool Equals(double a, double b) => System.Math.Abs(a - b) < tolerance;

            /// <summary>
            /// Closeness isn't transitive, so a constant hash keeps values that Equals would match
            /// from ever being split apart.
            /// </summary>
            public int GetHashCode(double value) => 0;
        }
    }
}
