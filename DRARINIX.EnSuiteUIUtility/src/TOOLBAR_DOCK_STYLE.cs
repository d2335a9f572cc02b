namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Where the camera toolbar docks on the display control.
    /// </summary>
    public enum TOOLBAR_DOCK_STYLE
    {
        TOP,
        RIGHT,
        BOTTOM,
        LEFT,
        OUTSIDE_LEFT
    }
}
