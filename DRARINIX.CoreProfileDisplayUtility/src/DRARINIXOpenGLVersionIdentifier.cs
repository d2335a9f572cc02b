/*
 * Detects the OpenGL version the machine offers and compares it with a preferred minimum of 3.3. A
 * static constructor creates a hidden GLControl once, makes its context current and reads the
 * major and minor version and the vendor string. The properties then only report these stored
 * values.
 */
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public static class DRARINIXOpenGLVersionIdentifier
    {
        static int majorversion = 0;
        static int minorversion = 0;
        static int majorVersionPreferred = 3;
        static int minorVersionPreferred = 3;
        static string OpenGLVendor;
        public static int MajorGLVersionSupported { get { return majorversion; } }
        public static int MinorGLVersionSupported { get { return minorversion; } }
        public static int MajorGLVersionPreferred { get { return majorVersionPreferred; } }
        public static int MinorGLVersionPreferred { get { return minorVersionPreferred; } }

        public static bool IsValidGLVersion
        {
            get
            {
                if (MajorGLVersionSupported >= MajorGLVersionPreferred)
                {
                    // Versions are packed as major*10+minor. So 4.1 gives 41 and passes against
                    // 33, while 3.2 gives 32 and fails. The outer major test rejects 2.x before
                    // packing.
                    float supporteValue = MajorGLVersionSupported * 10 + MinorGLVersionSupported;
                    float preferredValue = MajorGLVersionPreferred * 10 + MinorGLVersionPreferred;
                    if (supporteValue >= preferredValue)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        static DRARINIXOpenGLVersionIdentifier()
        {
            if (majorversion != 0)
                return;
            //GLControl used in DRARINIX does not initialize by default to flag value 2 - GraphicsContextFlags.Debug
            //Change called in GLControl class after activate handler being fired up            
            using (GLControl control = new GLControl(GraphicsMode.Default, 1, 0, (GraphicsContextFlags)2))
            {
                control.CreateControl();
                // If the control gets no window handle, both versions stay 0 and IsValidGLVersion
                // reports false.
                if (control.IsHandleCreated)
                {
                    control.MakeCurrent();
                    majorversion = GL.GetInteger(GetPName.MajorVersion);
                    minorversion = GL.GetInteger(GetPName.MinorVersion);
                    OpenGLVendor = GL.GetString(StringName.Vendor).ToLower();
                }
            }
        }
    }
}
