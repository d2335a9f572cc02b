using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// A text of Length DRARINIX symbols in unmanaged memory.
    /// </summary>
    [ComVisible(true)]
    public unsafe struct USERSTRING
    {
        public ushort Length;
        public SymbolString* StringData;
    }
}
