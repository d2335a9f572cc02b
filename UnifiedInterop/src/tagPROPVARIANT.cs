/*
 * 24-byte native struct exposed as one long. The five nested union types are declarations, not
 * fields, so they leave its size unchanged. Each union is explicit and 24 bytes, with a long at
 * offset 0. Each nests a 24-byte sequential Inner, which in turn nests a 16-byte explicit
 * InnerUnion. All of these sizes come from Size, not from the single long each type declares.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=24)]
internal struct tagPROPVARIANT
{
	long _confidential;
	/// <summary>
	/// Size 24 against an 8-byte long leaves bytes 8 to 23 without a name, reachable only as raw
	/// memory, for example through a pointer to the union.
	/// </summary>
	[NativeCppClass]
	[StructLayout (LayoutKind.Explicit, Size=24)]
	[UnsafeValueType]
	internal struct Union1
	{
		[FieldOffset (0)]
		long _confidential;

		[StructLayout (LayoutKind.Sequential, Size=24)]
		[NativeCppClass]
		internal struct Inner
		{
			long _confidential;
			/// <summary>
			/// At 16 bytes, InnerUnion is smaller than Inner's 24. It is not a field of Inner, so
			/// neither size affects the other.
			/// </summary>
			[StructLayout (LayoutKind.Explicit, Size=16)]
			[NativeCppClass]
			internal struct InnerUnion
			{
				[FieldOffset (0)]
				long _confidential;
			}
		}
	}
	[NativeCppClass]
	[StructLayout (LayoutKind.Explicit, Size=24)]
	[UnsafeValueType]
	internal struct Union2
	{
		[FieldOffset (0)]
		long _confidential;
		[StructLayout (LayoutKind.Sequential, Size=24)]
		[NativeCppClass]
		internal struct Inner
		{
			long _confidential;
			[StructLayout (LayoutKind.Explicit, Size=16)]
			[NativeCppClass]
			internal struct InnerUnion
			{
				[FieldOffset (0)]
				long _confidential;
			}
		}
	}
	[NativeCppClass]
	[StructLayout (LayoutKind.Explicit, Size=24)]
	[UnsafeValueType]
	internal struct Union3
	{
		[FieldOffset (0)]
		long _confidential;
		[StructLayout (LayoutKind.Sequential, Size=24)]
		[NativeCppClass]
		internal struct Inner
		{
			long _confidential;
			[StructLayout (LayoutKind.Explicit, Size=16)]
			[NativeCppClass]
			internal struct InnerUnion
			{
				[FieldOffset (0)]
				long _confidential;
			}
		}
	}
	[NativeCppClass]
	[StructLayout (LayoutKind.Explicit, Size=24)]
	[UnsafeValueType]
	internal struct Union4
	{
		[FieldOffset (0)]
		long _confidential;
		[StructLayout (LayoutKind.Sequential, Size=24)]
		[NativeCppClass]
		internal struct Inner
		{
			long _confidential;
			[StructLayout (LayoutKind.Explicit, Size=16)]
			[NativeCppClass]
			internal struct InnerUnion
			{
				[FieldOffset (0)]
				long _confidential;
			}
		}
	}
	[NativeCppClass]
	[StructLayout (LayoutKind.Explicit, Size=24)]
	[UnsafeValueType]
	internal struct Union5
	{
		[FieldOffset (0)]
		long _confidential;
		[StructLayout (LayoutKind.Sequential, Size=24)]
		[NativeCppClass]
		internal struct Inner
		{
			long _confidential;
			[StructLayout (LayoutKind.Explicit, Size=16)]
			[NativeCppClass]
			internal struct InnerUnion
			{
				[FieldOffset (0)]
				long _confidential;
			}
		}
	}
}
