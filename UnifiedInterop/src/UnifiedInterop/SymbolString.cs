/*
 * COM-visible pair of integers: a character code and its type tag.
 */
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    [ComVisible(true)]
        public struct SymbolString
    {
        public int CharType;
        public int Character;
    }
}
