using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// These are the models to use when applying a texture to a specified tessellation type.
    /// </summary>
    [ComVisible(true)]
    public enum TEXTUREUNITS
    {
        /// <summary>
        /// Undefined
        /// </summary>
        UNKNOWN,

        /// <summary>
        /// World coordinates are used when applying this texture.
        /// </summary>
        WORLD,

        /// <summary>
        /// Surface/parameter coordinates are used when applying this texture.
        /// </summary>
        SURFACE
    };
}
