namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Core-profile drawing of a model compare document.
    /// </summary>
    public interface ICADModelCompareGL4Operations
    {
    }
}
