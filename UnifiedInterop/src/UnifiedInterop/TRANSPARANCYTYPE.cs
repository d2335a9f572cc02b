/*
 * COM-visible transparency source kinds; UNKNOWN is the zero default, NONE is one.
 */
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    [ComVisible(true)]
    public enum TRANSPARANCYTYPE
    {
        UNKNOWN,
        NONE,
        FROM_IMAGE,
        OVERALL,
        PIXEL_COLOR
    }
}
