namespace DRARINIX.EnSuiteUIUtility
{
    public class Spin
    {
    }
}
