namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Raised by the installer manager with the progress of an installation.
    /// </summary>
    public delegate void ProgressEventUpdateManager(int ProgressValue);
}
