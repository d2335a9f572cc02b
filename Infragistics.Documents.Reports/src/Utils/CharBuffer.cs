// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: a growing buffer of characters.
using System.Text;

namespace Infragistics.Documents.Reports.Utils
{
    internal class CharBuffer
    {
        private readonly StringBuilder builder;

        public CharBuffer(int capacity) { builder = new StringBuilder(capacity); }

        public int Count { get { return builder.Length; } }

        public void Add(char ch) { builder.Append(ch); }

        public override string ToString() { return builder.ToString(); }
    }
}
