namespace DRARINIX.EnSuiteUIUtility
{
    public class MaterialsUtility
    {
    }
}
