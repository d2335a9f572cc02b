/*
 * 36-byte native struct; its int names the first 4 of 36 bytes.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=36)]
internal struct _s__RTTICompleteObjectLocator2
{
	int _confidential;
}
