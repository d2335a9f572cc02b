namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Hands out the binding points of uniform blocks.
    /// </summary>
    public interface ICCEUniformIndex
    {
        int GetNewIndex();
    }
}
