// Stand-in for OpenTK's GLControl on X11: a control that gets an OpenGL context of the requested version when its
// window is made, and drops it when the window goes.
using System;
using System.Windows.Forms;
using OpenTK.Graphics;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        readonly GraphicsMode format;
        readonly int major, minor;
        readonly GraphicsContextFlags flags;
        IGLControl implementation;
        IGraphicsContext context;

        public GLControl(GraphicsMode mode, int major, int minor, GraphicsContextFlags flags)
        {
            format = mode ?? GraphicsMode.Default;
            this.major = major;
            this.minor = minor;
            this.flags = flags;
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        public void MakeCurrent()
        {
            context.MakeCurrent(implementation.WindowInfo);
        }

        // The window gets the visual that the context's pixel format needs when it is made.
        protected override void CreateHandle()
        {
            if (GLControlFactory.RunningOnX11)
                X11GLControl.CreateWithVisual(format, base.CreateHandle);
            else
                base.CreateHandle();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            implementation = new GLControlFactory().CreateGLControl(format, this);
            context = implementation.CreateContext(major, minor, flags);
            MakeCurrent();
            ((IGraphicsContextInternal)context).LoadAll();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (context != null)
            {
                context.Dispose();
                context = null;
            }
            if (implementation != null)
            {
                implementation.WindowInfo.Dispose();
                implementation = null;
            }
            base.OnHandleDestroyed(e);
        }
    }
}
