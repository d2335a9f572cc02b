namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICCEUniformIndex
    {
    }
}
