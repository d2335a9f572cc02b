/*
 * 72-byte native struct; one long names the first 8 bytes, and Size reserves 64.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=72)]
internal struct _TP_CALLBACK_ENVIRON_V3
{
	long _confidential;
}
