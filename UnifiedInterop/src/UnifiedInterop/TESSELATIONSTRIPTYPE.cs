using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// This enumeration defines the type of strip of vertices (or strip type).
    /// </summary>
    [ComVisible(true)]
    public enum TESSELATIONSTRIPTYPE
    {
        /// <summary>
        /// The triangle strips.
        /// </summary>
        TRISTRIP = 0,

        /// <summary>
        /// The polygon strips.
        /// </summary>
        POLYSTRIP,

        /// <summary>
        /// The lines strips.
        /// </summary>
        LINESTRIP,

        /// <summary>
        /// The triangle fan strips.
        /// </summary>
        FANSTRIP,
    }
}
