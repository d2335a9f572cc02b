namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// An auxiliary file of a component (MGR_AuxiliaryFiles/MGR_File): highlights, readme or release
    /// notes, with its type (the node's first attribute, 1 when it has none).
    /// </summary>
    public struct SHighlightsDetails
    {
        public int m_FileType;
        public string m_HighlightsURLPath;
        public string m_DownloadedHighlightsPath;
    }
}
