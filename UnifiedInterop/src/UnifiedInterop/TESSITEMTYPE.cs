using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// The class type of an item
    /// </summary>
    [ComVisible(true)]
    public enum TESSITEMTYPE
    {
        /// <summary>
        /// Undefined
        /// </summary>
        NOTDEFINED = 0,

        /// <summary>
        /// Edge
        /// </summary>
        EDGE,

        /// <summary>
        /// Face
        /// </summary>
        FACE
    }
}
