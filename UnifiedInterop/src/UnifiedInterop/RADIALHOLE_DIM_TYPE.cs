namespace UnifiedInterop
{
    /// <summary>
    /// Specifies the radial hole dimensioning type
    /// </summary>
    public enum RADIALHOLE_DIM_TYPE
    {
        /// <summary>
        /// UNKNOWN is zero, the value of an unset field.
        /// </summary>
        UNKNOWN,
        RADIAL, 
        DIAMETER,
        LINEAR
    }
}
