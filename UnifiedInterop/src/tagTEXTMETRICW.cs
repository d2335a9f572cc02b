/*
 * 60-byte UnsafeValueType struct, four bytes larger than tagTEXTMETRICA; an int names its first
 * four.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=60)]
[UnsafeValueType]
internal struct tagTEXTMETRICW
{
	int _confidential;
}
