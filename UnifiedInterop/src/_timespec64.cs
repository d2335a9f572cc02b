/*
 * 16-byte UnsafeValueType struct, with one long over the first eight bytes.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout (LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[UnsafeValueType]
internal struct _timespec64
{
	long _confidential;
}
