using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// Edge geometry types
    /// </summary>
    [ComVisible(true)]
    public enum TESS_EDGEGEOMTYPE
    {
        /// <summary>
        /// Undefined
        /// </summary>
        NOTDEFINED = 0,

        /// <summary>
        /// Straight line
        /// </summary>
        LINE,

        /// <summary>
        /// Closed curve on a plane (circle, ellipse, polygon, spline curve)
        /// </summary>
        CIRCLE
    }
}
