/*
 * Native C++ struct fixed at 24 bytes; its long covers only the first eight.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=24)]
internal struct TRANSLATIONSUMMARY
{
	long _before;
}
