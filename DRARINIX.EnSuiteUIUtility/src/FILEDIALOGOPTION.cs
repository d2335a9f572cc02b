namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Purpose of a file dialog; picks the extensions offered (SupportedExtensions Read/Write).
    /// </summary>
    public enum FILEDIALOGOPTION
    {
        NONE,
        OPEN,
        SAVE,
        SAVEAS,
        INDRAW,
        eFileDialog_ExportOnly
    }
}
