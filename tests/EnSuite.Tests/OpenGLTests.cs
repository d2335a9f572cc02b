using System.Windows.Forms;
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
                Assert.True(GL.GetInteger(GetPName.MajorVersion) * 10 + GL.GetInteger(GetPName.MinorVersion) >= 33);
            }
        }
    }
}
