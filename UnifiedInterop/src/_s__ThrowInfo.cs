/*
 * 28-byte native struct; an int covers the first four bytes.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=28)]
internal struct _s__ThrowInfo
{
	int _confidential;
}
