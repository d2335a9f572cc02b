namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICoreProfileDisplayControl
    {
    }
}
