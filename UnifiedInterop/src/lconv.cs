/*
 * 152-byte native struct; its long names 8 bytes, and Size reserves 144.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=152)]
internal struct lconv
{
	long _confidential;
}
