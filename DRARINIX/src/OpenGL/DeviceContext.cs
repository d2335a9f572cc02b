using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OpenTK.Graphics;

namespace DRARINIX.OpenGL
{
    /// <summary>
    /// What a device context of Windows holds for GL, kept here for a window of Mono's X11
    /// driver: the window, the font selected into it, its pixel format and the rendering context
    /// last made current on it. A window has one device context, numbered by its handle.
    /// </summary>
    internal class DeviceContext
    {
        internal const int Screen = -1;
        internal static readonly Dictionary<int, DeviceContext> All = new Dictionary<int, DeviceContext>();

        internal readonly Control Window;
        internal System.IntPtr FontHandle;
        internal Font Font;
        internal GraphicsMode PixelFormat;
        internal RenderingContext Current;

        DeviceContext(Control window)
        {
            Window = window;
        }

        internal static int Open(int hWnd)
        {
            int hdc = hWnd != 0 ? hWnd : Screen;
            if (!All.ContainsKey(hdc))
                All[hdc] = new DeviceContext(hWnd != 0 ? Control.FromHandle(new System.IntPtr(hWnd)) : null);
            return hdc;
        }

        internal static DeviceContext Get(int hdc)
        {
            DeviceContext dc;
            All.TryGetValue(hdc, out dc);
            return dc;
        }

        /// <summary>The selected font, or the default font of the system when none is.</summary>
        internal Font SelectedFont
        {
            get { return Font ?? SystemFonts.DefaultFont; }
        }
    }
}
