namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Remembers a document's own state when another document becomes the active one.
    /// </summary>
    public delegate void StoreDocumentProperties();
}
