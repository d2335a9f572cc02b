/*
 * 32-byte native C++ struct; its long covers the first 8 of 32 bytes.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=32)]
internal struct _Ctypevec
{
	long _confidential;
}
