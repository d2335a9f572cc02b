// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: one colour of a gradient and its position from 0 to 1.
namespace Infragistics.Documents.Reports.Graphics
{
    internal class ColorBlendEntry
    {
        public ColorBlendEntry(Color color, float position)
        {
            Color = color;
            Position = position;
        }

        public Color Color { get; }

        public float Position { get; }
    }
}
