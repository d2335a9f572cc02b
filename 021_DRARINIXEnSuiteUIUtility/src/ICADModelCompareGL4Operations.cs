namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICADModelCompareGL4Operations
    {
    }
}
