/*
 * Native C++ struct fixed at 8 bytes; its int field covers only four of them.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout (LayoutKind.Sequential, Size=8)]
[NativeCppClass]
internal struct PK_PARTITION_delete_o_s
{
	int _confidential;
}
