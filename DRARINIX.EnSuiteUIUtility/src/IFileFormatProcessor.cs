using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Reads a file for a document (SupportedFormats names the processor of each format type). FileFormatBase
    /// carries the state that the application sets before ProcessFile.
    /// </summary>
    public interface IFileFormatProcessor
    {
        Form Owner { get; set; }

        IAppInterface Application { get; set; }

        IDocument PreviousDocument { get; set; }

        DOCUMENTSTATE DocumentState { get; set; }

        DOCUMENTMODE DocumentMode { get; set; }

        int ModelNumber { get; set; }

        string ModelName { get; set; }

        bool ProcessFile();

        void ProcessNewEs3DFile(ref IDocument document);

        string GetPreviewImgPath(string InputFilePath);

        void Clear();
    }
}
