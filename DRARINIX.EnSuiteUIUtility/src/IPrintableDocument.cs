namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A document that the Print Document tool can print.
    /// </summary>
    public interface IPrintableDocument
    {
        void PrintDocument();
    }
}
