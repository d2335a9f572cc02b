// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: a font by name, size and style, or by its embedded font data.
namespace Infragistics.Documents.Reports.Graphics
{
    internal class Font
    {
        public Font(string name, float size, FontStyle style)
        {
            Name = name;
            Size = size;
            Style = style;
        }

        public string Name { get; }

        public float Size { get; }

        public FontStyle Style { get; }

        /// <summary>The bytes of an embedded font file, or null for an installed font.</summary>
        public byte[] Data { get; set; }
    }
}
