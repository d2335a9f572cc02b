/*
 * 20-byte native struct; one int names 4 bytes, and Size reserves 16.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=20)]
internal struct _s__RTTIClassHierarchyDescriptor
{
	int _confidential;
}
