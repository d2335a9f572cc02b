namespace UnifiedInterop
{
    /// <summary>
    /// Specifies the reference plane type
    /// </summary>
    public enum REFERENCE_PLANE_TYPE
    {
        /// <summary>
        /// Both extent kinds share the same comment but are distinct values.
        /// </summary>
        UNKNOWN,
        HOLE_EXTENT_REFERENCE, //Up to extent
        THREAD_EXTENT_REFERENCE, //Up to extent
        FROM_REFERENCE, //Offset from
        TO_REFERENCE, //Offset through
        SKETCH_REFERENCE
    }
}
