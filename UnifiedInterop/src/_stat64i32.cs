/*
 * 48-byte UnsafeValueType struct; its long names 8 bytes, and Size reserves 40.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=48)]
[UnsafeValueType]
internal struct _stat64i32
{
	long _confidential;
}
