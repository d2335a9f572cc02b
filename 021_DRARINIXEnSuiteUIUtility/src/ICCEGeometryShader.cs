namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICCEGeometryShader
    {
    }
}
