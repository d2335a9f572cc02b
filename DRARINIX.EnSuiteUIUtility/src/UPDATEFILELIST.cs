namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Change to the recent file list.
    /// </summary>
    public enum UPDATEFILELIST
    {
        ADD,
        MODIFY,
        DELETE
    }
}
