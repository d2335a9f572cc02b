/*
 * 56-byte UnsafeValueType struct; one int names the first four bytes.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout (LayoutKind.Sequential, Size=56)]
[NativeCppClass]
[UnsafeValueType]
internal struct tagTEXTMETRICA
{
	int _confidential;
}
