namespace DRARINIX.EnSuiteUIUtility
{
    public class ZoomArea
    {
    }
}
