namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A document that shows web pages (help, support, browser).
    /// </summary>
    public interface IWebDocument
    {
        bool ShowNavigateRibbonGroup { get; }

        void OpenURL(string path, string titleName);

        bool CheckForSaveInRecentPages(string sURL);
    }
}
