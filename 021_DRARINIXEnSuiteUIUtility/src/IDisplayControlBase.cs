namespace DRARINIX.EnSuiteUIUtility
{
    public interface IDisplayControlBase
    {
    }
}
