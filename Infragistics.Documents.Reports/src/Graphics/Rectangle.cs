// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: a rectangle in points.
namespace Infragistics.Documents.Reports.Graphics
{
    internal class Rectangle
    {
        public Rectangle(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public float X { get; }

        public float Y { get; }

        public float Width { get; }

        public float Height { get; }
    }
}
