namespace DRARINIX.EnSuiteUIUtility
{
    public class ClipPlane
    {
    }
}
