/*
 * Helpers that copy a string into unmanaged memory as null-terminated UTF-8, and that end the
 * process unless a given token matches the public key token text in an assembly's full name.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace RennoVex
{
    public class ThumbNailutility
    {
        public unsafe static sbyte* GetUTF8EncodedBytes(string InputString_in)
        {
            UTF8Encoding encod_to_use = new UTF8Encoding();
            byte[] enc_byte_array = encod_to_use.GetBytes(InputString_in);
            int len = enc_byte_array.Length;

            // For an empty string the method returns a null pointer and allocates nothing.
            if (len <= 0)
            {
                return null;
            }
            // One extra byte holds the terminator, and the caller owns this CoTaskMem block.
            sbyte* bytes = (sbyte*)Marshal.AllocCoTaskMem(len + 1).ToPointer();
            for (int j = 0; j < len; j++)
            {
                bytes[j] = (sbyte)enc_byte_array[j];
            }
            bytes[len] = 0x00;
            enc_byte_array = null;
            return bytes;
        }

        public static void DRARINIXSecurityCheck(string CalledAssmPublicKeyToken, Assembly calledAssembly)
        {
            string fullName = calledAssembly.FullName;
            int index = fullName.LastIndexOf("PublicKeyToken");
            // 31 characters is "PublicKeyToken=" (15) plus 16 hex digits. An unsigned assembly
            // ends in "PublicKeyToken=null", which is too short, so it is rejected.
            if (index < 0 || fullName.Length < index + 31)
            {
                Process.GetCurrentProcess().Kill();
                return;
            }
            string CalledAssmPublicKeyFromUtility = fullName.Substring(index, 31);
            // The comparison is ordinal and case-sensitive, so the argument must match the whole
            // 31-character text exactly.
            if (!CalledAssmPublicKeyToken.Equals(CalledAssmPublicKeyFromUtility))
            {
                Process.GetCurrentProcess().Kill();
            }
        }
    }
}
