using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A format processor of a file: what the extension list says of it (FileInformation) and what the
    /// application sets before ProcessFile (owner window, application, previous document, state, mode and model).
    /// </summary>
    public class FileFormatBase
    {
        private readonly string m_InputFile;

        public FILEINFO FileInformation = new FILEINFO();

        /// <summary>The model of the file to read; -1 lets the processor choose (or ask).</summary>
        public int modelNumber = -1;

        public string modelName = string.Empty;

        public FileFormatBase(string file)
        {
            m_InputFile = file;
            FileDialogs.GetDoctypeFiletypeAndExtensions(file, FileInformation, true);
        }

        public string InputFile
        {
            get { return m_InputFile; }
        }

        public Form Owner { get; set; }

        public IAppInterface Application { get; set; }

        public IDocument PreviousDocument { get; set; }

        public DOCUMENTSTATE DocumentState { get; set; }

        public DOCUMENTMODE DocumentMode { get; set; }

        public int ModelNumber
        {
            get { return modelNumber; }
            set { modelNumber = value; }
        }

        public string ModelName
        {
            get { return modelName; }
            set { modelName = value; }
        }

        /// <summary>
        /// Fills a document created from a new (empty) file; a processor whose files have content to set up
        /// overrides it.
        /// </summary>
        public virtual void ProcessNewEs3DFile(ref IDocument document)
        {
        }

        /// <summary>Lets go of what the processor holds.</summary>
        public void Clear()
        {
            Owner = null;
            Application = null;
            PreviousDocument = null;
        }
    }
}
