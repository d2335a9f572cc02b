/*
 * 16-byte native C++ struct; one long is declared, and Size reserves eight more bytes.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=16)]
internal struct _Collvec
{
	long _confidential;
}
