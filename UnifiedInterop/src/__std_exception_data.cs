/*
 * 16-byte native struct; its long covers bytes 0 to 7.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=16)]
internal struct __std_exception_data
{
	long _confidential;
}
