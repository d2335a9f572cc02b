/*
 * 16-byte native struct; its long covers the first eight bytes.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=16)]
internal struct _EXCEPTION_POINTERS
{
	long _confidential;
}
