using OpenTK.Graphics;

namespace DRARINIX.OpenGL
{
    /// <summary>
    /// A rendering context made through the device context of a window (see OpenGL.Context).
    /// </summary>
    public interface IOpenGLContext : IGraphicsContext
    {
        /// <summary>The device context of the window.</summary>
        int DC { get; }

        /// <summary>The rendering context.</summary>
        int RC { get; }

        /// <summary>Shares the display lists of the context BaseHrc with this one.</summary>
        bool ShareBaseRC(int BaseHrc);
    }
}
