// Stand-in for the part of the vendor's document library that this fragment uses, written from its callers: the colours of a gradient and where along it each stands.
using System.Collections.Generic;

namespace Infragistics.Documents.Reports.Graphics
{
    internal class ColorBlend : List<ColorBlendEntry>
    {
    }
}
