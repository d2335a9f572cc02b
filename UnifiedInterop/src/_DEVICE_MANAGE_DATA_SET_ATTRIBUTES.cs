/*
 * 28-byte native struct with UnsafeValueType; an int names the first 4 bytes, and Size reserves 24
 * more.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=28)]
[UnsafeValueType]
internal struct _DEVICE_MANAGE_DATA_SET_ATTRIBUTES
{
	int _confidential;
}
