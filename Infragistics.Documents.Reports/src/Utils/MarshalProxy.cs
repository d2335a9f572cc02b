// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: unmanaged memory for font data.
using System;
using System.Runtime.InteropServices;

namespace Infragistics.Documents.Reports.Utils
{
    internal static class MarshalProxy
    {
        public static IntPtr AllocHGlobal(int size) { return Marshal.AllocHGlobal(size); }

        public static void FreeHGlobal(IntPtr pointer) { Marshal.FreeHGlobal(pointer); }
    }
}
