// Stand-in for OpenTK's GLControl on X11: the implementation for a WinForms control of Mono's X11 driver. The
// display, root window and screen are those of System.Windows.Forms.XplatUIX11 (taken by reflection); the pixel
// format is chosen by OpenTK's own X11 mode selection, and the control's window is made with that format's visual.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
    internal class X11GLControl : IGLControl
    {
        [DllImport("libX11.so.6")]
        static extern IntPtr XCreateColormap(IntPtr display, IntPtr window, IntPtr visual, int alloc);

        [DllImport("libX11.so.6")]
        static extern int XPending(IntPtr display);

        [DllImport("libX11.so.6")]
        static extern int XGetWindowAttributes(IntPtr display, IntPtr window, IntPtr attributes);

        const BindingFlags StaticField = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        static readonly Type xplatui = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms");

        readonly GraphicsMode mode;
        readonly IntPtr display;
        readonly IWindowInfo windowInfo;

        internal X11GLControl(GraphicsMode desiredMode, Control control)
        {
            IntPtr visualInfo;
            mode = SelectMode(desiredMode, out visualInfo);
            display = (IntPtr)Field("DisplayHandle");
            // A window made before the format was known is made again with the format's visual.
            if (!control.IsHandleCreated || WindowVisualId(control.Handle) != VisualId(Marshal.ReadIntPtr(visualInfo)))
            {
                MethodInfo recreate = typeof(Control).GetMethod("RecreateHandle", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo destroy = typeof(Control).GetMethod("DestroyHandle", BindingFlags.Instance | BindingFlags.NonPublic);
                CreateWithVisual(desiredMode, () =>
                {
                    // Mono would leave the old windows of the children over the new window: they go first.
                    foreach (Control child in control.Controls)
                        destroy.Invoke(child, null);
                    if (control.IsHandleCreated)
                        recreate.Invoke(control, null);
                    else
                        control.Handle.ToString();
                });
            }
            windowInfo = Utilities.CreateX11WindowInfo(display, (int)Field("ScreenNo"), control.Handle, (IntPtr)Field("RootWindow"), visualInfo);
        }

        public IGraphicsContext CreateContext(int major, int minor, GraphicsContextFlags flags)
        {
            return new GraphicsContext(mode, windowInfo, major, minor, flags);
        }

        public bool IsIdle
        {
            get { return XPending(display) == 0; }
        }

        public IWindowInfo WindowInfo
        {
            get { return windowInfo; }
        }

        /// <summary>
        /// Runs create (which makes a window) with the visual of the pixel format for mode, then
        /// restores the driver's default visual for the windows made after it.
        /// </summary>
        internal static void CreateWithVisual(GraphicsMode mode, Action create)
        {
            if (xplatui == null)
                throw new PlatformNotSupportedException("Mono's X11 WinForms driver (XplatUIX11) is not loaded.");
            IntPtr visualInfo;
            SelectMode(mode, out visualInfo);
            IntPtr visual = Marshal.ReadIntPtr(visualInfo);
            IntPtr colormap = XCreateColormap((IntPtr)Field("DisplayHandle"), (IntPtr)Field("RootWindow"), visual, 0);
            xplatui.GetField("CustomVisual", StaticField).SetValue(null, visual);
            xplatui.GetField("CustomColormap", StaticField).SetValue(null, colormap);
            try
            {
                create();
            }
            finally
            {
                xplatui.GetField("CustomVisual", StaticField).SetValue(null, IntPtr.Zero);
                xplatui.GetField("CustomColormap", StaticField).SetValue(null, IntPtr.Zero);
            }
        }

        // OpenTK's internal X11GraphicsMode picks the frame-buffer configuration; without it the
        // mode has no Index and no context can be made. visualInfo points to its XVisualInfo.
        static GraphicsMode SelectMode(GraphicsMode desired, out IntPtr visualInfo)
        {
            Type selector = typeof(GraphicsMode).Assembly.GetType("OpenTK.Platform.X11.X11GraphicsMode", true);
            object[] args = { desired, IntPtr.Zero, IntPtr.Zero };
            GraphicsMode mode = (GraphicsMode)selector.GetMethod("SelectGraphicsMode").Invoke(Activator.CreateInstance(selector, true), args);
            visualInfo = (IntPtr)args[1];
            if (visualInfo == IntPtr.Zero)
                throw new GraphicsModeException("No X11 visual matches the requested pixel format.");
            return mode;
        }

        static object Field(string name)
        {
            return xplatui.GetField(name, StaticField).GetValue(null);
        }

        // A Visual starts with its extension data pointer, then its id.
        static IntPtr VisualId(IntPtr visual)
        {
            return Marshal.ReadIntPtr(visual, IntPtr.Size);
        }

        // XWindowAttributes starts with six ints (x, y, width, height, border width, depth), then the
        // Visual pointer.
        IntPtr WindowVisualId(IntPtr window)
        {
            IntPtr attributes = Marshal.AllocHGlobal(256);
            try
            {
                if (XGetWindowAttributes(display, window, attributes) == 0)
                    return IntPtr.Zero;
                return VisualId(Marshal.ReadIntPtr(attributes, 24));
            }
            finally
            {
                Marshal.FreeHGlobal(attributes);
            }
        }
    }
}
