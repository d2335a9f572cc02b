// Stand-in for OpenTK's GLControl on X11: what a control hosting an OpenGL context provides.
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
    public interface IGLControl
    {
        IGraphicsContext CreateContext(int major, int minor, GraphicsContextFlags flags);

        /// <summary>True when the window system has no events waiting.</summary>
        bool IsIdle { get; }

        IWindowInfo WindowInfo { get; }
    }
}
