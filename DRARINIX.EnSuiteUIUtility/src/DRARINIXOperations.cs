namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Keys of the display control's mouse operation table.
    /// </summary>
    public enum DRARINIXOperations
    {
        SELECT,
        ROTATE,
        PAN,
        ZOOM_AREA,
        ZOOMINOUTON,
        SPIN,
        CUTMANAGER
    }
}
