/*
 * Defines the atoms that serialize PDF values, each writing its own PDF syntax through a Writer.
 * Simple atoms emit booleans, numbers, names, references, rectangles and destinations, while
 * Dictionary and Marker write other atoms; Marker also records byte offsets around what it writes.
 * Date and String build their bytes first. When the writer has an Encryptor, they encrypt those
 * bytes with the document's cipher and write a hex string; otherwise they write a literal string
 * in parentheses. The writer's Format and Unicode settings are switched for these bodies and set
 * back to their defaults afterwards.
 */
using Graphics = Infragistics.Documents.Reports.Graphics;
using Utils = Infragistics.Documents.Reports.Utils;

using System;
using System.Collections.Generic;
using System.IO;

namespace Infragistics.Documents.Reports.PDF.Atoms
{
    internal class Boolean : IAtom
    {
        private bool _value;

        public Boolean(bool value)
        {
            _value = value;
        }

        public void Write(Writer writer)
        {
            writer.Write(_value);
        }
    }

    /// <summary>
    /// Writes the character _count times, one byte each, so only its low byte is kept; a count of
    /// zero or less writes nothing.
    /// </summary>
    internal class Padding : IAtom
    {
        private char _ch;
        private int  _count;

        public Padding(char ch, int count)
        {
            _ch = ch;
            _count = count;
        }

        public void Write(Writer writer)
        {
            for (int i = 0; i < _count; ++i)
                writer.Write((byte)_ch);
        }
    }

    /// <summary>
    /// Records where the wrapped atom starts and ends in the output, using the writer's running
    /// byte count; Start and End stay zero until Write has run.
    /// </summary>
    internal class Marker : IAtom
    {
        private IAtom _value;
        private int   _start;
        private int   _end;

        public Marker(IAtom value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            _value = value;
        }

        public int Start { get { return _start; } }
        public int End   { get { return _end;   } }

        public void Write(Writer writer)
        {
            _start = writer.Counter;
            _value.Write(writer);
            _end = writer.Counter;
        }
    }

    /// <summary>
    /// Writes a PDF date: D: followed by a four-digit year, then two-digit month, day, hour, minute
    /// and second, then a zone suffix.
    /// </summary>
    internal class Date : IAtom
    {
        DateTime _value;

        public Date(DateTime value)
        {
            _value = value;
        }

        public void Write(Writer writer)
        {
            // With an encryptor, the same text is built in a separate stream, encrypted, and
            // written as hex between angle brackets instead of inside parentheses.
            Encryptor encryptor = writer.Encryptor;
            if (encryptor != null)
            {
                writer.Write("<");
                writer.Format = StreamFormat.Hex;

                MemoryStream source = new MemoryStream();
                Writer sourceWriter = new Writer(source);

                sourceWriter.Write("D:");
                int d = _value.Year;
                string s = d.ToString("0000");
                sourceWriter.Write(s);
                d = _value.Month;
                s = d.ToString("00");
                sourceWriter.Write(s);
                d = _value.Day;
                s = d.ToString("00");
                sourceWriter.Write(s);
                d = _value.Hour;
                s = d.ToString("00");
                sourceWriter.Write(s);
                d = _value.Minute;
                s = d.ToString("00");
                sourceWriter.Write(s);
                d = _value.Second;
                s = d.ToString("00");
                sourceWriter.Write(s);

                // The zone suffix comes from the machine's current local offset, not from _value.
                // An offset of -5:30 writes -05'30', and a zero offset writes Z.
                DateTime now = DateTime.Now;
                TimeSpan offset = now.Subtract(DateTime.UtcNow);

                if (offset.Hours == 0 && offset.Minutes == 0)
                    sourceWriter.Write("Z");
                else
                {
                    // The sign is + when hours are positive, or when hours are zero and minutes
                    // positive, so an offset of -0:30 gives -00'30'.
                    if (offset.Hours > 0 || (offset.Hours == 0 && offset.Minutes > 0))
                        sourceWriter.Write("+");
                    else
                        sourceWriter.Write("-");

                    d = Math.Abs(offset.Hours);
                    sourceWriter.Write(d.ToString("00"));
                    sourceWriter.Write("'");
                    d = Math.Abs(offset.Minutes);
                    sourceWriter.Write(d.ToString("00"));
                    sourceWriter.Write("'");
                }

                // The stream is rewound before Encrypt and again before writing, so both reads
                // start at the first byte.
                source.Position = 0;
                source = Cipher.Encrypt(source, encryptor.Key, encryptor.Document.Cipher);
                source.Position = 0;
                writer.Write(source);

                writer.Format = StreamFormat.Default;
                writer.Write(">");
            }
            else
            {
                writer.Write("(D:");
                int d = _value.Year;
                string s = d.ToString("0000");
                writer.Write(s);
                d = _value.Month;
                s = d.ToString("00");
                writer.Write(s);
                d = _value.Day;
                s = d.ToString("00");
                writer.Write(s);
                d = _value.Hour;
                s = d.ToString("00");
                writer.Write(s);
                d = _value.Minute;
                s = d.ToString("00");
                writer.Write(s);
                d = _value.Second;
                s = d.ToString("00");
                writer.Write(s);

                DateTime now = DateTime.Now;
                TimeSpan offset = now.Subtract(DateTime.UtcNow);

                if (offset.Hours == 0 && offset.Minutes == 0)
                    writer.Write("Z");
                else
                {
                    if (offset.Hours > 0 || (offset.Hours == 0 && offset.Minutes > 0))
                        writer.Write("+");
                    else
                        writer.Write("-");

                    d = Math.Abs(offset.Hours);
                    writer.Write(d.ToString("00"));
                    writer.Write("'");
                    d = Math.Abs(offset.Minutes);
                    writer.Write(d.ToString("00"));
                    writer.Write("'");
                }
                writer.Write(")");
            }
        }
    }
    /// <summary>
    /// Writes an explicit /XYZ destination: a reference to the page, the left and top coordinates,
    /// then a zoom of 0.
    /// </summary>
    internal class Destination : IAtom
    {
        private PdfPage _page;
        private float _left;
        private float _top;

        public Destination(PdfPage page, float left, float top)
        {
            if (page == null)
                throw new ArgumentNullException("page");

            _page = page;
            _left = left;
            _top = top;
        }

        public void Write(Writer writer)
        {
            writer.Write("[ ");
            var reference = new Reference(_page);
            reference.Write(writer);
            writer.Write(" /XYZ ");
            writer.Write(_left);
            writer.Write(" ");
            writer.Write(_top);
            writer.Write(" ");
            writer.Write(0);
            writer.Write(" ]");
        }
    }

    /// <summary>
    /// Stored as an ordered list of entries, so duplicate keys are kept and everything is written
    /// in insertion order.
    /// </summary>
    internal class Dictionary : List<Dictionary.Entry>, IAtom
    {
        internal class Entry : IAtom
        {
            private Name _key;
            private IAtom _value;

            public Entry(Name key, IAtom value)
            {
                if (key == null)
                    throw new ArgumentNullException("key");
                if (value == null)
                    throw new ArgumentNullException("value");

                _key = key;
                _value = value;
            }

            public void Write(Writer writer)
            {
                _key.Write(writer);
                writer.Write(" ");
                _value.Write(writer);
            }
        }

        /// <summary>
        /// Entries per output line: 0 or less keeps all entries on one line, 1 puts each on its own
        /// line, and n above 1 breaks after every nth entry.
        /// </summary>
        private int _wrapBound;

        public int WrapBound
        {
            get { return _wrapBound; }
            set { _wrapBound = value; }
        }

        public void Add(Name key, IAtom value)
        {
            this.Add(new Entry(key, value));
        }

        public void Write(Writer writer)
        {
            // WrapBound 1 also puts a newline after << and drops the space before >>.
            if (_wrapBound == 1)
            {
                writer.Write("<<");
                writer.Write((byte)'\n');
            }
            else
                writer.Write("<< ");

            int count = this.Count;

            for (int i = 0; i < count; ++i)
            {
                Entry entry = this[i];
                entry.Write(writer);

                // Trace for WrapBound 2 with entries A, B, C: a space after A, a newline after B
                // and nothing after C. This gives << /A a /B b, a line break, then /C c >>.
                if (_wrapBound > 0)
                {
                    if ((i + 1) % _wrapBound == 0)
                        writer.Write((byte)'\n');
                    else if (i < count - 1)
                        writer.Write(" ");
                }
                else if (i < count - 1)
                    writer.Write(" ");
            }

            if (_wrapBound == 1)
                writer.Write(">>");
            else
                writer.Write(" >>");
        }
    }

    /// <summary>
    /// Holds flag bits as an unsigned 64-bit value, written through the writer's ulong overload.
    /// </summary>
    internal class Flags : Number
    {
        ulong _value;

        public Flags(ulong value)
        {
            _value = value;
        }

        public override void Write(Writer writer)
        {
            writer.Write(_value);
        }
    }

    internal class Integer : Number
    {
        private int _value;

        public Integer(int value)
        {
            _value = value;
        }

        public override void Write(Writer writer)
        {
            writer.Write(_value);
        }
    }

    /// <summary>
    /// Writes raw bytes as a PDF hex string between angle brackets.
    /// </summary>
    internal class Literal : IAtom
    {
        private byte[] _value;

        public Literal(byte[] value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            _value = value;
        }

        public void Write(Writer writer)
        {
            writer.Write("<");
            writer.Format = StreamFormat.Hex;
            writer.Write(_value);
            writer.Format = StreamFormat.Default;
            writer.Write(">");
        }
    }

    internal class Long : Number
    {
        private long _value;

        public Long(long value)
        {
            _value = value;
        }

        public override void Write(Writer writer)
        {
            writer.Write(_value);
        }
    }

    /// <summary>
    /// Writes a PDF name with a leading slash. With encoding on, letters, digits and underscore
    /// pass through, and every other character becomes # followed by two hex digits.
    /// </summary>
    internal class Name : IAtom
    {
        private string _value;
        private bool _encode;

        public Name(string value)
            : this(value, true)
        {
        }

        public Name(string value, bool encode)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            _value = value;
            _encode = encode;
        }

        public void Write(Writer writer)
        {
            if (_encode)
            {
                var buffer = new Utils.CharBuffer(25);

                foreach (var ch in _value)
                {
                    if (Char.IsLetterOrDigit(ch) || ch == '_')
                        buffer.Add(ch);
                    else
                    {
                        // Only the character's low byte is encoded, so a space becomes #20 and a
                        // character above 0xFF loses its high byte. Char.IsLetterOrDigit also lets
                        // non-ASCII letters through unescaped.
                        int i = (byte)ch;

                        buffer.Add('#');
                        buffer.Add(Utils.Defs.HexDigits[i >> 4]);
                        buffer.Add(Utils.Defs.HexDigits[i & 0x0F]);
                    }
                }

                writer.Write("/");
                // An empty value is written as /NoName.
                if (buffer.Count > 0)
                    writer.Write(buffer.ToString());
                else
                    writer.Write("NoName");
            }
            else
            {
                // Without encoding, the string goes out unchanged after the slash.
                writer.Write("/");
                writer.Write(_value);
            }
        }
    }

    internal abstract class Number : IAtom
    {
        public abstract void Write(Writer writer);
    }

    internal class Real : Number
    {
        private float _value;

        public Real(float value)
        {
            _value = value;
        }

        public override void Write(Writer writer)
        {
            writer.Write(_value);
        }
    }

    /// <summary>
    /// Converts origin plus size to the corner form [x1 y1 x2 y2]: x 10, y 20, width 100 and height
    /// 50 give the corners 10 20 and 110 70.
    /// </summary>
    internal class Rectangle : IAtom
    {
        private Graphics.Rectangle _bounds;

        public Rectangle(float x, float y,
                         float width, float height)
        {
            _bounds = new Graphics.Rectangle(x, y, width, height);
        }

        public Rectangle(Graphics.Rectangle bounds)
        {
            if (bounds == null)
                throw new ArgumentNullException("bounds");

            _bounds = bounds;
        }

        public void Write(Writer writer)
        {
            writer.Write("[ ");
            writer.Write(_bounds.X);                    writer.Write(" ");
            writer.Write(_bounds.Y);                    writer.Write(" ");
            writer.Write(_bounds.X + _bounds.Width);    writer.Write(" ");
            writer.Write(_bounds.Y + _bounds.Height);
            writer.Write(" ]");
        }
    }

    /// <summary>
    /// Writes an indirect reference to the object's Id with generation 0, in the form Id 0 R.
    /// </summary>
    internal class Reference : IAtom
    {
        private IObject _value;

        public Reference(IObject value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            _value = value;
        }

        public void Write(Writer writer)
        {
            writer.Write(_value.Id);
            writer.Write(" 0 R");
        }
    }

    /// <summary>
    /// Uses one byte per character when every character is at most 0xFF, and UTF-16BE with a FE FF
    /// byte order mark otherwise.
    /// </summary>
    internal class String : IAtom
    {
        string _value;

        public String(string value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            _value = value;
        }

        public void Write(Writer writer)
        {
            Encryptor encryptor = writer.Encryptor;

            MemoryStream ms = new MemoryStream();

            bool isMultiByte = false;

            // The first pass stops at the first character above 0xFF; its partial bytes are
            // discarded and the second pass rewrites the whole value. For example, é (0xE9) stays
            // a single byte, while a string containing Ω (U+03A9) becomes FE FF followed by two
            // bytes per character, such as 03 A9.
            foreach (var ch in _value)
            {
                if (ch > 0xFF)
                {
                    isMultiByte = true;
                    break;
                }

                ms.WriteByte((byte)ch);
            }
            if (isMultiByte)
            {
                ms = new MemoryStream();

                //UTF-16BE conversion
                //http://www.unicode.org/faq/utf_bom.html
                ms.WriteByte(0xFE);
                ms.WriteByte(0xFF);
                foreach (var c in _value)
                {
                    byte hi = (byte)(c >> 8 & 0xFF);
                    byte lo = (byte)(c & 0xFF);
                    ms.WriteByte(hi);
                    ms.WriteByte(lo);
                }
            }

            // Encrypted bytes can take any value, so they go out as hex; unencrypted bytes are
            // written with escaping inside parentheses.
            if (encryptor != null)
            {
                ms.Position = 0;
                ms = Cipher.Encrypt(ms, encryptor.Key, encryptor.Document.Cipher);

                writer.Write("<");
                writer.Format = StreamFormat.Hex;
                writer.Unicode = isMultiByte;
                ms.Position = 0;
                writer.Write(ms);
                writer.Unicode = false;
                writer.Format = StreamFormat.Default;
                writer.Write(">");
            }
            else
            {
                writer.Write("(");
                writer.Format = StreamFormat.Escape;
                writer.Unicode = isMultiByte;
                ms.Position = 0;
                writer.Write(ms);
                writer.Unicode = false;
                writer.Format = StreamFormat.Default;
                writer.Write(")");
            }
        }
    }
}
