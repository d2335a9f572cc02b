namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Standard view directions of the camera toolbar.
    /// </summary>
    public enum StandardViewDirection
    {
        CAMERAVIEW,
        NORTH,
        SOUTH,
        EAST,
        WEST,
        TOP,
        BOTTOM,
        SOUTH_EAST_ISO,
        VIEW_2D
    }
}
