using System.Collections;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A component to download and install, as the master list (master.xml) describes it.
    /// </summary>
    public struct SUpdateDetails
    {
        public string m_ComponentName;
        public string m_ProductID;
        public string m_strDownloadURL;
        /// <summary>Where the download is written.</summary>
        public string m_DownloadedFilePath;
        public string m_CommandLineOptions;
        public double m_dSize;
        public int m_IsAdminRightsRequired;
        public uint m_RestartRequired;
        public uint m_uiStateNumber;
        public uint m_uiCompStateNumber;
        public string m_DisclaimerFile;
        public string m_MajorupdateNotifyURL;
        /// <summary>The component's highlight pages and images (SHighlightsDetails).</summary>
        public ArrayList m_HighlightsList;
    }
}
