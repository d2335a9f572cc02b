/*
 * 36-byte UnsafeValueType struct; one int names 4 of the 36 bytes.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=36)]
[UnsafeValueType]
internal struct tm
{
	int _confidential;
}
