// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: the style of a font.
using System;

namespace Infragistics.Documents.Reports.Graphics
{
    [Flags]
    internal enum FontStyle
    {
        Regular = 0,
        Bold = 1,
        Italic = 2
    }
}
