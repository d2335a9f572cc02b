using System;
using System.Collections.Generic;
using System.Management;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Finds which renderer the graphics card supports: an OpenGL 4.5 core context is needed by the advanced
    /// (core profile) renderer.
    /// </summary>
    public static class GraphicsUtility
    {
        public enum GLPROFILESUPPORTED
        {
            /// <summary>The advanced renderer runs.</summary>
            Compatibility,
            /// <summary>The advanced renderer runs with known display problems (software rasteriser).</summary>
            GL_SUPPORTED_DISPLAYWARNING,
            GL_NOT_SUPPORTED
        }

        public static GLPROFILESUPPORTED m_GLProfile = GLPROFILESUPPORTED.GL_NOT_SUPPORTED;

        /// <summary>Vendor, renderer and version of the OpenGL context.</summary>
        public static string GLVersion = string.Empty;

        public static GraphicsCardsDetails m_getGraphicsCardsDetails = new GraphicsCardsDetails();

        private static string s_Renderer = string.Empty;

        public class GraphicsCardsDetails
        {
            /// <summary>Card name, and { driver version, driver date }.</summary>
            public List<KeyValuePair<string, string[]>> graphicsCardInfo = new List<KeyValuePair<string, string[]>>();
        }

        /// <summary>
        /// Creates a hidden OpenGL 4.5 core context and sets m_GLProfile from what it reports.
        /// </summary>
        public static bool IsValidGLVersion()
        {
            m_GLProfile = GLPROFILESUPPORTED.GL_NOT_SUPPORTED;
            try
            {
                using (NativeWindow window = new NativeWindow())
                using (GraphicsContext context = new GraphicsContext(GraphicsMode.Default, window.WindowInfo, 4, 5, GraphicsContextFlags.ForwardCompatible))
                {
                    context.MakeCurrent(window.WindowInfo);
                    context.LoadAll();
                    string version = GL.GetString(StringName.Version) ?? string.Empty;
                    s_Renderer = GL.GetString(StringName.Renderer) ?? string.Empty;
                    GLVersion = (GL.GetString(StringName.Vendor) ?? string.Empty) + " " + s_Renderer + " " + version;
                    int major = GL.GetInteger(GetPName.MajorVersion);
                    int minor = GL.GetInteger(GetPName.MinorVersion);
                    if (major > 4 || (major == 4 && minor >= 5))
                    {
                        string renderer = s_Renderer.ToLowerInvariant();
                        m_GLProfile = renderer.Contains("llvmpipe") || renderer.Contains("softpipe") || renderer.Contains("gdi generic")
                            ? GLPROFILESUPPORTED.GL_SUPPORTED_DISPLAYWARNING : GLPROFILESUPPORTED.Compatibility;
                    }
                }
            }
            catch (Exception)
            {
                // No display or no OpenGL 4.5: the basic renderer is used.
            }
            return m_GLProfile != GLPROFILESUPPORTED.GL_NOT_SUPPORTED;
        }

        /// <summary>
        /// Lists the graphics cards (WMI Win32_VideoController); where the system has no WMI, the OpenGL renderer.
        /// </summary>
        public static void GetGraphicsCardDetails()
        {
            List<KeyValuePair<string, string[]>> cards = new List<KeyValuePair<string, string[]>>();
            try
            {
                using (ManagementClass management = new ManagementClass("Win32_VideoController"))
                {
                    foreach (ManagementObject card in management.GetInstances())
                    {
                        cards.Add(new KeyValuePair<string, string[]>(Convert.ToString(card["Name"]),
                            new string[] { Convert.ToString(card["DriverVersion"]), Convert.ToString(card["DriverDate"]) }));
                    }
                }
            }
            catch (Exception)
            {
            }
            if (cards.Count == 0)
                cards.Add(new KeyValuePair<string, string[]>(s_Renderer, new string[] { string.Empty, string.Empty }));
            m_getGraphicsCardsDetails.graphicsCardInfo = cards;
        }
    }
}
