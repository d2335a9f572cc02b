using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// Face geometry types
    /// </summary>
    [ComVisible(true)]
    public enum TESS_FACEGEOMTYPE
    {
        /// <summary>
        /// Undefined
        /// </summary>
        NOTDEFINED = 0,

        /// <summary>
        /// Plane
        /// </summary>
        PLANE,

        /// <summary>
        /// Cylinder
        /// </summary>
        CYLINDER,

        /// <summary>
        /// Cone
        /// </summary>
        CONE,

        /// <summary>
        /// Sphere
        /// </summary>
        SPHERE,

        /// <summary>
        /// Torus
        /// </summary>
        TORUS
    }
}
