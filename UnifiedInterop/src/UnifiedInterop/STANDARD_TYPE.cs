namespace UnifiedInterop
{
    /// <summary>
    /// Specifies the hole type of a standard hole
    /// </summary>
    public enum STANDARD_TYPE
    {
        /// <summary>
        /// UNKNOWN is zero, so an unset standard hole has no type.
        /// </summary>
        UNKNOWN,
        TAPPED, //Creates a tapped hole
        CLEARANCE, //Creates a clearance hole
        DRILLED, //Creates a drill hole
        TAPERED //Creates a tapered hole
    }
}
