/*
 * 8-byte native struct whose single long fills it exactly.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=8)]
internal struct _iobuf
{
	long _confidential;
}
