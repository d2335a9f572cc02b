/*
 * Native C++ struct of 16 bytes; its long fills half, and Size reserves the rest.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=16)]
internal struct _CUSTOM_SYSTEM_EVENT_TRIGGER_CONFIG
{
	long _confidential;
}
