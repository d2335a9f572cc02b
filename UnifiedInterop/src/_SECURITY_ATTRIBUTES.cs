/*
 * 24-byte native struct; its long names the first 8 bytes.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=24)]
internal struct _SECURITY_ATTRIBUTES
{
	long _confidential;
}
