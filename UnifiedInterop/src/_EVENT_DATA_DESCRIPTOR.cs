/*
 * 16-byte native struct whose layout is its one long plus Size. The five nested unions are type
 * declarations only, so they add no bytes to it. Each union is explicit and 4 bytes, with an int
 * at offset 0. Each nested Inner is a separate 4-byte sequential type holding a short.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=16)]
[UnsafeValueType]
internal struct _EVENT_DATA_DESCRIPTOR
{
	long _confidential;
	[NativeCppClass]
	[StructLayout (LayoutKind.Explicit, Size=4)]
	internal struct Union1
	{
		/// <summary>
		/// Inner's Size of 4 exceeds its 2-byte short, so two trailing bytes exist only through
		/// Size. Nesting Inner here adds nothing to Union1, since only fields take space.
		/// </summary>
		[StructLayout (LayoutKind.Sequential, Size=4)]
		[NativeCppClass]
		internal struct Inner
		{
			short _confidential;
		}
		[FieldOffset (0)]
		int _confidential;
	}
	[NativeCppClass]
	[StructLayout (LayoutKind.Explicit, Size=4)]
	internal struct Union2
	{
		/// <summary>
		/// Union2 repeats Union1's shape exactly, and Size only sets a minimum: a field larger than
		/// 4 bytes would grow the union past it.
		/// </summary>
		[StructLayout (LayoutKind.Sequential, Size=4)]
		[NativeCppClass]
		internal struct Inner
		{
			short _confidential;
		}
		[FieldOffset (0)]
		int _confidential;
	}
	[NativeCppClass]
	[StructLayout (LayoutKind.Explicit, Size=4)]
	internal struct Union3
	{
		[StructLayout (LayoutKind.Sequential, Size=4)]
		[NativeCppClass]
		internal struct Inner
		{
			short _confidential;
		}
		[FieldOffset (0)]
		int _confidential;
	}
	[NativeCppClass]
	[StructLayout (LayoutKind.Explicit, Size=4)]
	internal struct Union4
	{
		[StructLayout (LayoutKind.Sequential, Size=4)]
		[NativeCppClass]
		internal struct Inner
		{
			short _confidential;
		}
		[FieldOffset (0)]
		int _confidential;
	}
	[NativeCppClass]
	[StructLayout (LayoutKind.Explicit, Size=4)]
	internal struct Union5
	{
		[StructLayout (LayoutKind.Sequential, Size=4)]
		[NativeCppClass]
		internal struct Inner
		{
			short _confidential;
		}
		[FieldOffset (0)]
		int _confidential;
	}
}
