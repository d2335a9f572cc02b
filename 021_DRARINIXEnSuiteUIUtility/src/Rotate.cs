namespace DRARINIX.EnSuiteUIUtility
{
    public class Rotate
    {
    }
}
