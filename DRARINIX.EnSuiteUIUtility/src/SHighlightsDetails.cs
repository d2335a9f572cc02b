namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A highlight file (page or image) shown while a component downloads.
    /// </summary>
    public struct SHighlightsDetails
    {
        public int m_FileType;
        public string m_HighlightsURLPath;
        public string m_DownloadedHighlightsPath;
    }
}
