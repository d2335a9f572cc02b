namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The type a launcher asks the product for (SingleEntry.GetType) to keep one instance of the application.
    /// </summary>
    public class SingleInstanceProxy
    {
    }
}
