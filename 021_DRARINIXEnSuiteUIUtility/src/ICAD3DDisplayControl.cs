namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICAD3DDisplayControl
    {
    }
}
