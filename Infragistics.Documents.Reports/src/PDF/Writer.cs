// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: writes the text and bytes of a PDF file to a stream, counting the bytes written.
using System.Globalization;
using System.IO;

namespace Infragistics.Documents.Reports.PDF
{
    internal class Writer
    {
        private readonly Stream stream;

        public Writer(Stream stream) { this.stream = stream; }

        /// <summary>The number of bytes written so far.</summary>
        public int Counter { get; private set; }

        /// <summary>Set while strings are encrypted; null writes them plain.</summary>
        public Encryptor Encryptor { get; set; }

        public StreamFormat Format { get; set; }

        /// <summary>True while the bytes written are two-byte characters, which are escaped in pairs.</summary>
        public bool Unicode { get; set; }

        public void Write(string value)
        {
            foreach (char ch in value)
                Write((byte)ch);
        }

        public void Write(bool value) { Write(value ? "true" : "false"); }

        public void Write(int value) { Write(value.ToString(CultureInfo.InvariantCulture)); }

        public void Write(long value) { Write(value.ToString(CultureInfo.InvariantCulture)); }

        public void Write(ulong value) { Write(value.ToString(CultureInfo.InvariantCulture)); }

        public void Write(float value) { Write(value.ToString("0.####", CultureInfo.InvariantCulture)); }

        public void Write(byte[] value)
        {
            foreach (byte b in value)
                Write(b);
        }

        public void Write(Stream value)
        {
            int b;
            while ((b = value.ReadByte()) >= 0)
                Write((byte)b);
        }

        /// <summary>Writes one byte in the current format.</summary>
        public void Write(byte value)
        {
            switch (Format)
            {
                case StreamFormat.Hex:
                    Put((byte)"0123456789ABCDEF"[value >> 4]);
                    Put((byte)"0123456789ABCDEF"[value & 0x0F]);
                    break;
                case StreamFormat.Escape:
                    if (value == '(' || value == ')' || value == '\\')
                        Put((byte)'\\');
                    Put(value);
                    break;
                default:
                    Put(value);
                    break;
            }
        }

        private void Put(byte value)
        {
            stream.WriteByte(value);
            Counter++;
        }
    }
}
