using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics;

namespace DRARINIX.OpenGL
{
    /// <summary>
    /// A rendering context of wgl: an OpenTK context on the window of a device context, numbered
    /// from 1.
    /// </summary>
    internal class RenderingContext
    {
        internal static readonly Dictionary<int, RenderingContext> All = new Dictionary<int, RenderingContext>();
        static int last;

        /// <summary>The context current on the GL thread, if it is one of these.</summary>
        internal static RenderingContext Current;

        internal readonly IGraphicsContext Context;
        internal readonly IGLControl Window;
        internal readonly int Handle;

        internal RenderingContext(IGraphicsContext context, IGLControl window)
        {
            Context = context;
            Window = window;
            Handle = ++last;
            All[Handle] = this;
        }

        internal static RenderingContext Get(int hglrc)
        {
            RenderingContext rc;
            All.TryGetValue(hglrc, out rc);
            return rc;
        }

        internal void MakeCurrent()
        {
            Context.MakeCurrent(Window.WindowInfo);
            Current = this;
        }
    }
}
