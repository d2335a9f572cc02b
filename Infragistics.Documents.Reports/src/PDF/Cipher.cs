// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: encrypts a string's bytes with the document's key (RC4, as PDF's standard security handler does).
using System.IO;

namespace Infragistics.Documents.Reports.PDF
{
    internal static class Cipher
    {
        public static MemoryStream Encrypt(Stream source, byte[] key, CipherType cipher)
        {
            byte[] s = new byte[256];
            for (int i = 0; i < 256; i++)
                s[i] = (byte)i;
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + s[i] + key[i % key.Length]) & 0xFF;
                byte t = s[i];
                s[i] = s[j];
                s[j] = t;
            }
            MemoryStream result = new MemoryStream();
            int x = 0, y = 0, b;
            while ((b = source.ReadByte()) >= 0)
            {
                x = (x + 1) & 0xFF;
                y = (y + s[x]) & 0xFF;
                byte t = s[x];
                s[x] = s[y];
                s[y] = t;
                result.WriteByte((byte)(b ^ s[(s[x] + s[y]) & 0xFF]));
            }
            return result;
        }
    }
}
