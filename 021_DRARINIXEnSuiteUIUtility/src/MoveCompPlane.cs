namespace DRARINIX.EnSuiteUIUtility
{
    public class MoveCompPlane
    {
    }
}
