namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// OpenGL profile a display control draws with.
    /// </summary>
    public enum DISPLAYCONTROLPROFILE
    {
        OpenGl,
        COREPROFILE,
        COMPATIBILITYPROFILE
    }
}
