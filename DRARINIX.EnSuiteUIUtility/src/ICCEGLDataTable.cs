namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The GL buffers and pick tables of a document's drawn entities.
    /// </summary>
    public interface ICCEGLDataTable
    {
        bool IsSectionCapDraw { get; set; }
    }
}
