namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A node of a document tree that the GL operations draw.
    /// </summary>
    public interface ITreeItem
    {
    }
}
