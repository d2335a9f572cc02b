namespace DRARINIX.EnSuiteUIUtility
{
    public interface IEsFont
    {
    }
}
