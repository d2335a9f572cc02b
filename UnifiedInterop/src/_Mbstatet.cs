/*
 * 8-byte native struct; one int names the first half.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=8)]
internal struct _Mbstatet
{
	int _confidential;
}
