using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A document shown in the main window (a tab of the MDI area), created from SupportedDocuments by its type.
    /// </summary>
    public interface IDocument
    {
        string DocumentName { get; set; }

        bool ShowInNewTab { get; set; }

        bool IsActiveTab { get; set; }

        SetDocumentProperties SetProperty { get; }

        StoreDocumentProperties StoreProperty { get; }

        short GetDocumentType();

        string GetIcon();

        bool PreProcessDocument();

        bool ShowDocument();

        void AttachCallBackFunction();

        void DetactCallBackFunction();

        void InitializeDocumentProperties();

        void ClearDocumentProperties();

        void RefreshDisplay();

        void CloseDocument();

        void FormClosingMethod(object sender, FormClosingEventArgs e);
    }
}
