// Stand-in for OpenTK's GLControl on X11: makes the implementation for a control. Only the X11 window system of
// Mono's WinForms is covered.
using System;
using System.Windows.Forms;
using OpenTK.Graphics;

namespace OpenTK
{
    public class GLControlFactory
    {
        public IGLControl CreateGLControl(GraphicsMode mode, Control control)
        {
            if (!RunningOnX11)
                throw new PlatformNotSupportedException("This GLControl stand-in works on the X11 window system only.");
            return new X11GLControl(mode, control);
        }

        // OpenTK finds its window system when it starts.
        internal static bool RunningOnX11
        {
            get
            {
                Toolkit.Init();
                return Configuration.RunningOnX11;
            }
        }
    }
}
