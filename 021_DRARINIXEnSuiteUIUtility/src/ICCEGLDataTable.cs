namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICCEGLDataTable
    {
    }
}
