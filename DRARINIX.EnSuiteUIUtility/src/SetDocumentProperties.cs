namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Restores a document's own state (session partition, units, ...) when it becomes the active document.
    /// </summary>
    public delegate void SetDocumentProperties();
}
