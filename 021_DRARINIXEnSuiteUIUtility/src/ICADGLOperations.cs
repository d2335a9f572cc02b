namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICADGLOperations
    {
    }
}
