namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// The result of IAppInterface.ViewFile.
    /// </summary>
    public enum VIEWFILESTATUS
    {
        FILE_SUCCESS = 0
    }
}
