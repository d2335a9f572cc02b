namespace UnifiedInterop
{
    /// <summary>
    /// Specified type of the reference direction use for hole placement
    /// </summary>
    public enum REFERENCE_ENTITY_TYPE
    {
        /// <summary>
        /// UNKNOWN is zero, the value of an unset field.
        /// </summary>
        UNKNOWN,
        FACE,
        EDGE,
        CYS,
        PLANE,
        AXIS,
        VERTEX,
    }
}
