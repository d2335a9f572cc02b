using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// Unit of a property value; the code only ever passes "no unit".
    /// </summary>
    [ComVisible(true)]
    public enum UNITS
    {
        N_A_UNITS
    }
}
