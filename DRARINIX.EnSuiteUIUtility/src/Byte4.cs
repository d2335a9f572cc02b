using System;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// One RGBA pixel as GL.ReadPixels fills it, and the colour a pick id is drawn with.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Byte4
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        /// <summary>
        /// Takes the first four bytes, in order, as R, G, B and A.
        /// </summary>
        public Byte4(byte[] bytes)
        {
            R = bytes[0];
            G = bytes[1];
            B = bytes[2];
            A = bytes[3];
        }

        /// <summary>
        /// The four bytes read back as the little-endian number they were made from.
        /// </summary>
        public uint ToUInt32()
        {
            return BitConverter.ToUInt32(new byte[] { R, G, B, A }, 0);
        }
    }
}
