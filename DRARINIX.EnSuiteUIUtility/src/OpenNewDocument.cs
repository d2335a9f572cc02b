namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Raised by a start page to open a file, in quick view or not.
    /// </summary>
    public delegate void OpenNewDocument(string fileName, bool isQuickView);
}
