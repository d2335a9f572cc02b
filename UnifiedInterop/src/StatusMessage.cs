/*
 * Cdecl callback type that native code calls with a char pointer and two ints.
 */
using System.Runtime.InteropServices;

[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal unsafe delegate void StatusMessage (sbyte* A_0, int A_1, int A_2);
