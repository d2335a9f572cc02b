namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Progress of an upload: a status text ("Server Connected", a file name, "Completed") or a percentage (int).
    /// </summary>
    public delegate void FtpUploadEvent(object status);
}
