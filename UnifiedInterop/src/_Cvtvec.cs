/*
 * 44-byte native struct marked UnsafeValueType; its int covers 4 of the 44 bytes.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout (LayoutKind.Sequential, Size=44)]
[NativeCppClass]
[UnsafeValueType]
internal struct _Cvtvec
{
	int _confidential;
}
