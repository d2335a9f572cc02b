/*
 * COM-visible Text or Binary choice; Text is zero, so it is the default.
 */
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    [ComVisible(true)]
    public enum PSTYPE
    {
        Text,
        Binary
    }
}
