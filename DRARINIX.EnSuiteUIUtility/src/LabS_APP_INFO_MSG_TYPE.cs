namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Message shown by DRARINIXLabsRestrictSaveAsDialog.
    /// </summary>
    public enum LabS_APP_INFO_MSG_TYPE
    {
        LIC_COUNT_LABS,
        APP_MULTIPLE_OPEN_FILE
    }
}
