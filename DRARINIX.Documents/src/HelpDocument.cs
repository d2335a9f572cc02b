/*
 * A help page window built on WebPageDocument. Its IDocument members are explicit implementations
 * that forward to the inherited members, and it reports DOCUMENTTYPE.HELP as its type. It
 * overrides CheckForSaveInRecentPages to return false for every URL. Its InitializeComponent
 * creates the component container that Dispose later releases.
 */
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.Documents
{
    public class HelpDocument : WebPageDocument,IDocument
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Private, so outside code can create instances only through the public constructor that
        /// takes a URL.
        /// </summary>
        private HelpDocument()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the URL, the new window's document name and the hideWebItems flag to
        /// WebPageDocument before setting up the components.
        /// </summary>
        public HelpDocument(string sInputUrlPath, string newWndDocName, bool hideWebItems):
            base(sInputUrlPath, newWndDocName, hideWebItems)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Its body is empty, so it takes no action when the form closes.
        /// </summary>
        public void FormClosingMethod(object sender, FormClosingEventArgs e)
        {
            
        }

        #region Implementation of IDocument
        /// <summary>
        /// Reachable only through an IDocument reference, like the explicit members below, each
        /// forwarding to the base member of the same name.
        /// </summary>
        bool IDocument.ShowDocument() 
        {
            return base.ShowDocument();
        }
        /// <summary>
        /// Returns false whatever URL is given, replacing the WebPageDocument result for help
        /// pages.
        /// </summary>
        public override bool CheckForSaveInRecentPages(string sURL)
        {
            return false;
        }

        void IDocument.AttachCallBackFunction()
        {
            base.AttachCallBackFunction();
        }

        void IDocument.DetactCallBackFunction()
        {
            base.DetactCallBackFunction();
        }
        bool IDocument.ShowInNewTab
        {
            get
            {
                return base.ShowInNewTab;
            }
            set
            {
                base.ShowInNewTab = value;
            }
        }

        string IDocument.DocumentName
        {
            get
            {
                return base.DocumentName;
            }
            set
            {
                base.DocumentName = value;
            }
        }

        void IDocument.InitializeDocumentProperties()
        {
            base.InitializeDocumentProperties();
        }

        void IDocument.ClearDocumentProperties()
        {
            base.ClearDocumentProperties();
        }

        void IDocument.RefreshDisplay()
        {
            base.RefreshDisplay();
        }

        bool IDocument.IsActiveTab
        {
            get
            {
                return base.IsActiveTab;
            }
            set
            {
                base.IsActiveTab = value;
            }
        }

        SetDocumentProperties IDocument.SetProperty
        {
            get
            {
                return base.SetProperty;
            }
        }

        StoreDocumentProperties IDocument.StoreProperty
        {
            get
            {
                return base.StoreProperty;
            }
        }

        bool IDocument.PreProcessDocument()
        {
            return base.PreProcessDocument();
        }

        /// <summary>
        /// Public, so the type can be read from the concrete class as well as through IDocument.
        /// </summary>
        public short GetDocumentType()
        {
            return DOCUMENTTYPE.HELP;
        }
        #endregion Implementation of IDocument

        /// <summary>
        /// Both constructors run InitializeComponent, which creates the container, so disposal
        /// releases it before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }


        #endregion

    }
}
