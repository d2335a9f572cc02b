// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: a colour with alpha, red, green and blue.
namespace Infragistics.Documents.Reports.Graphics
{
    internal class Color
    {
        public Color(byte a, byte r, byte g, byte b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        public byte A { get; }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }
    }
}
