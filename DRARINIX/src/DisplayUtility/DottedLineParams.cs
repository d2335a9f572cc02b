namespace DRARINIX.DisplayUtility
{
    /// <summary>
    /// The look of a stippled line for GlUtility.DrawDottedLine: its colour (red, green, blue,
    /// alpha), the stipple repeat factor and the 16-bit stipple pattern.
    /// </summary>
    public class DottedLineParams
    {
        public double[] m_ClrRGBA;
        public int m_LnFactor;
        public int m_LnType;
    }
}
