namespace DRARINIX.EnSuiteUIUtility
{
    public interface IMarkUp
    {
    }
}
