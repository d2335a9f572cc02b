/*
 * COM-visible horizontal or vertical reference direction; UNKNOWN is the zero default.
 */
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    [ComVisible(true)]
    public enum REFERENCE_DIRECTIONTYPE
    {
        UNKNOWN,
        HORIZONTAL,
        VERTICAL,
    }
}
