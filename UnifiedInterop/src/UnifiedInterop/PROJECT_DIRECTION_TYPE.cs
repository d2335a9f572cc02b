namespace UnifiedInterop
{
    /// <summary>
    /// Specifies type of projection direction for pattern along path
    /// </summary>
    public enum PROJECT_DIRECTION_TYPE
    {
        /// <summary>
        /// UNKNOWN is zero; ALONG_VECTOR needs a separately supplied vector.
        /// </summary>
        UNKNOWN,
        ALONG_PATTERN_PLANE_NORMAL, //The pattern will be projected (if needed) along the pattern plane normal
        ALONG_FACE_NORMAL, //The pattern will be projected along the normal at the start face
        ALONG_RADIAL_DIRECTION, //The pattern will be projected along the radial direction
        ALONG_VECTOR, //User defined vector
    }
}
