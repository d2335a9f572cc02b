/*
 * 16-byte native struct with UnsafeValueType; one int names 4 of its 16 bytes.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=16)]
[UnsafeValueType]
internal struct _GUID
{
	int _confidential;
}
