namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICCEUBOCollection
    {
    }
}
