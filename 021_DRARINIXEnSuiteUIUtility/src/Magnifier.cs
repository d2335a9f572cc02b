namespace DRARINIX.EnSuiteUIUtility
{
    public class Magnifier
    {
    }
}
