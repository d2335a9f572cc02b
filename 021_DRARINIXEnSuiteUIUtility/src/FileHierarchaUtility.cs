namespace DRARINIX.EnSuiteUIUtility
{
    public class FileHierarchaUtility
    {
    }
}
