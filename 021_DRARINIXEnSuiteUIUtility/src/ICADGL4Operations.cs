namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICADGL4Operations
    {
    }
}
