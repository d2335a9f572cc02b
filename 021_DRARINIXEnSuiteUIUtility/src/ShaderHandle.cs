namespace DRARINIX.EnSuiteUIUtility
{
    public class ShaderHandle
    {
    }
}
