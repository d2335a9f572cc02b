using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// UNKNOWN is zero, so an unset projection is neither parallel nor perspective.
    /// </summary>
    [ComVisible(true)]
    public enum PROJECTIONTYPE
    {
        UNKNOWN,
        PARALLEL, //Parallel projection type
        PERSPECTIVE //Perspective projection type
    }
}
