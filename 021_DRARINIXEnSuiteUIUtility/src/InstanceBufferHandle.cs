namespace DRARINIX.EnSuiteUIUtility
{
    public class InstanceBufferHandle
    {
    }
}
