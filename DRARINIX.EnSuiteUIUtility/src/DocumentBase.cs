using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The form of a document, shown as a tab of the main window. The application sets MainApplication and
    /// MdiParent before PreProcessDocument; the document's own state is stored and restored through
    /// StoreDocProperty and SetDocProperty when another document becomes active.
    /// </summary>
    public class DocumentBase : Form
    {
        /// <summary>Longest tab text; longer names are cut and end in "...".</summary>
        private const int MaxTabTextLength = 40;

        private string m_DocumentName = string.Empty;

        /// <summary>Restores the document's state when it becomes the active document (never null).</summary>
        public SetDocumentProperties SetDocProperty = delegate { };

        /// <summary>Stores the document's state when another document becomes the active one (never null).</summary>
        public StoreDocumentProperties StoreDocProperty = delegate { };

        public DocumentBase()
        {
        }

        public IAppInterface MainApplication { get; set; }

        /// <summary>The document's name; the tab shows it shortened (TruncatedText).</summary>
        public string DocumentName
        {
            get { return m_DocumentName; }
            set
            {
                m_DocumentName = value ?? string.Empty;
                Text = TruncatedText;
            }
        }

        public string TruncatedText
        {
            get
            {
                if (m_DocumentName.Length <= MaxTabTextLength)
                    return m_DocumentName;
                return m_DocumentName.Substring(0, MaxTabTextLength - 3) + "...";
            }
        }

        public bool ShowInNewTab { get; set; }

        /// <summary>The document this one belongs to (an attachment's, or a docked read-only view's), or null.</summary>
        public IDocument ParentDocument { get; set; }

        public bool IsActiveTab { get; set; }

        public virtual SetDocumentProperties SetProperty
        {
            get { return null; }
        }

        public virtual StoreDocumentProperties StoreProperty
        {
            get { return null; }
        }

        /// <summary>Prepares the document once it belongs to the application; false closes it again.</summary>
        public virtual bool PreProcessDocument()
        {
            return true;
        }

        public virtual bool ShowDocument()
        {
            Show();
            return true;
        }

        public virtual void AttachCallBackFunction()
        {
        }

        public virtual void DetactCallBackFunction()
        {
        }

        public virtual void InitializeDocumentProperties()
        {
        }

        public virtual void ClearDocumentProperties()
        {
        }

        public virtual void RefreshDisplay()
        {
            Refresh();
        }

        /// <summary>Paints the document's area now (after it was added or changed).</summary>
        public void RefreshDocumentArea()
        {
            Refresh();
            Update();
        }

        public virtual void CloseDocument()
        {
            Close();
        }

        /// <summary>The document is asked before its tab closes; e.Cancel keeps it open.</summary>
        public virtual void FormClosingMethod(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>Opens a document made by this one (a child or a result) in the application.</summary>
        public void AddDocument(IDocument document)
        {
            MainApplication.AddDocument(document);
        }
    }
}
