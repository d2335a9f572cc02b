/*
 * Pairs a PMI text size value with the unit it is measured in.
 */
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    [ComVisible(true)]
    public struct PMITextSize
    {
        public PMITEXTSIZE_UNIT enumTextUnit;
        public double TextSize;
    };
}
