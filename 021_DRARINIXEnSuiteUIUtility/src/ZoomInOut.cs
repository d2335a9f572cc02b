namespace DRARINIX.EnSuiteUIUtility
{
    public class ZoomInOut
    {
    }
}
