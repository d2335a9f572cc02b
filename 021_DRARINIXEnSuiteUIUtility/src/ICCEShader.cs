namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICCEShader
    {
    }
}
