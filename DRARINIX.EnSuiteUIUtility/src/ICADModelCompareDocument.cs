namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Marks the document that shows the compare of two CAD models.
    /// </summary>
    public interface ICADModelCompareDocument
    {
    }
}
