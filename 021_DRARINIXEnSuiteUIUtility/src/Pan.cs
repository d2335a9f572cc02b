namespace DRARINIX.EnSuiteUIUtility
{
    public class Pan
    {
    }
}
