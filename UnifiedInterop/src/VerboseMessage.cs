/*
 * Cdecl callback taking one char pointer; keep the delegate referenced while native code holds its
 * pointer.
 */
using System.Runtime.InteropServices;

[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal unsafe delegate void VerboseMessage (sbyte* A_0);
