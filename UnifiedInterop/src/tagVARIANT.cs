/*
 * 24-byte native struct exposed as one long. The five nested union types are declarations, not
 * fields, so they leave its size at 24. Each union repeats one shape: explicit, 24 bytes, a long
 * at offset 0, and three nested types. These are Inner (24 bytes, sequential), InnerUnion (16
 * bytes, explicit) and InnerStruct (16 bytes, sequential). Every size comes from StructLayout
 * Size, not from the one long each type declares.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[NativeCppClass]
[StructLayout (LayoutKind.Sequential, Size=24)]
internal struct tagVARIANT
{
	long _confidential;
	/// <summary>
	/// Explicit layout puts the long at offset 0, and Size 24 leaves bytes 8 through 23 with no
	/// named field, reachable only through a pointer to the union.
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
			/// InnerUnion and its nested InnerStruct share the size 16, while Inner is 24. Nesting
			/// one type inside another never adds its bytes, since only fields take space.
			/// </summary>
			[StructLayout (LayoutKind.Explicit, Size=16)]
			[NativeCppClass]
			internal struct InnerUnion
			{
				[FieldOffset (0)]
				long _confidential;
				/// <summary>
				/// Size only sets a minimum. Sequential fields added here would follow the long in
				/// order, and past 16 bytes they would grow InnerStruct beyond its stated size.
				/// </summary>
				[StructLayout (LayoutKind.Sequential, Size=16)]
				[NativeCppClass]
				internal struct InnerStruct
				{
					long _confidential;
				}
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
				[StructLayout (LayoutKind.Sequential, Size=16)]
				[NativeCppClass]
				internal struct InnerStruct
				{
					long _confidential;
				}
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
				[StructLayout (LayoutKind.Sequential, Size=16)]
				[NativeCppClass]
				internal struct InnerStruct
				{
					long _confidential;
				}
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
				[StructLayout (LayoutKind.Sequential, Size=16)]
				[NativeCppClass]
				internal struct InnerStruct
				{
					long _confidential;
				}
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
				[StructLayout (LayoutKind.Sequential, Size=16)]
				[NativeCppClass]
				internal struct InnerStruct
				{
					long _confidential;
				}
			}
		}
	}
}
