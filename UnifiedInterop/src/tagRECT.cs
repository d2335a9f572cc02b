/*
 * 16-byte UnsafeValueType struct; its int names 4 bytes, and Size reserves 12.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=16)]
[UnsafeValueType]
internal struct tagRECT
{
	int _confidential;
}
