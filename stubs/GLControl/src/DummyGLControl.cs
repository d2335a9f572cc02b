// Stand-in for OpenTK's GLControl on X11: the implementation used in the designer, with OpenTK's dummy context
// and window, so nothing is drawn.
using System;
using System.Threading;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
    public class DummyGLControl : IGLControl
    {
        // Dummy contexts get handles below zero, which no real context has.
        static long lastHandle;
        readonly IWindowInfo windowInfo = Utilities.CreateDummyWindowInfo();

#pragma warning disable 618
        public IGraphicsContext CreateContext(int major, int minor, GraphicsContextFlags flags)
        {
            return GraphicsContext.CreateDummyContext(new ContextHandle(new IntPtr(Interlocked.Decrement(ref lastHandle))));
        }
#pragma warning restore 618

        public bool IsIdle
        {
            get { return false; }
        }

        public IWindowInfo WindowInfo
        {
            get { return windowInfo; }
        }
    }
}
