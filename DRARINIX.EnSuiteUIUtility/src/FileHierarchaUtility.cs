namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Helpers for the file hierarchy of a document (imported with "using static").
    /// </summary>
    public static class FileHierarchaUtility
    {
    }
}
