using System.Collections;

namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// One component to download and install, as the update manager reads it from the master and
    /// state-info lists (DRARINIX_MGR nodes).
    /// </summary>
    public struct SUpdateDetails
    {
        public string m_ComponentName;
        public string m_ProductID;
        public string m_strDownloadURL;
        public string m_DownloadedFilePath;
        public string m_CommandLineOptions;
        public string m_DisclaimerFile;
        public string m_MajorupdateNotifyURL;
        public double m_dSize;
        public int m_IsAdminRightsRequired;
        public uint m_RestartRequired;
        public uint m_uiStateNumber;
        public uint m_uiCompStateNumber;
        /// <summary>The component's auxiliary files (SHighlightsDetails).</summary>
        public ArrayList m_HighlightsList;
    }
}
