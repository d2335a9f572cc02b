namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Marks a document that shows an image file.
    /// </summary>
    public interface IImageDocument
    {
    }
}
