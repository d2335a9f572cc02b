namespace DRARINIX.EnSuiteUIUtility
{
    public class TesselationUtility
    {
    }
}
