namespace UnifiedInterop
{
    /// <summary>
    /// Specifies the type of filter to apply to the query result when query ports supporting straight hole
    /// </summary>
    public enum STRAIGHT_HOLE_FILTER_TYPE
    {
        /// <summary>
        /// UNKNOWN is zero and differs from ALL, which requests every kind.
        /// </summary>
        UNKNOWN,
        ALL,
        NUTS,
        FASTENERS,
        STANDOFFS,
        STUDS,
        PINS
    }
}
