namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICADDisplayControlBase
    {
    }
}
