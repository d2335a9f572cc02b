/*
 * Cdecl callback that receives an int and a pointer to a 24-byte TRANSLATIONSUMMARY.
 */
using System.Runtime.InteropServices;

[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal unsafe delegate void TransSummary (int A_0, TRANSLATIONSUMMARY* A_1);
