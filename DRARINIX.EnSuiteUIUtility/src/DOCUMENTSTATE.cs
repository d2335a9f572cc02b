namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// State of a document's file. LOADED (opened from a file, unchanged) is the default.
    /// </summary>
    public enum DOCUMENTSTATE
    {
        LOADED,
        NEW,
        MODIFIED,
        SAVED,
        DOCKED_CHILD,
        READONLY,
        CHECKEDIN,
        REVIEWFILE,
        IMPORTED_COMP_FILE,
        IMPORTED_COMP_FILE_FOR_QUICKVIEW,
        FORMAT_SUMMARYREPORT
    }
}
