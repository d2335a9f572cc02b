namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A file that could not be sent, with the reason.
    /// </summary>
    public delegate void UploadProblemEvent(string message);
}
