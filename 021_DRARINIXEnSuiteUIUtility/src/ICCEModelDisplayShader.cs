namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICCEModelDisplayShader
    {
    }
}
