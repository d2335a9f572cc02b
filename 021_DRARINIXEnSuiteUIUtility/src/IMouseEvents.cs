namespace DRARINIX.EnSuiteUIUtility
{
    public interface IMouseEvents
    {
    }
}
