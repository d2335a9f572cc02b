/*
 * Gives documents, panes, settings modules and file processors one view of the host application.
 * Through it they read the product's identity, web addresses, settings file paths and image lists,
 * create and register documents, and send toolbar tool clicks back to the host. A document is
 * created either from a document type code with an argument array or from a file format processor.
 * The resulting IDocument values are what AddDocument, SetActiveDocument and GetDocumentsList work
 * with.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinToolbars;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The application as the documents, panes and tools see it (DocumentBase.MainApplication).
    /// </summary>
    public interface IAppInterface
    {
        UltraToolbarsManager ApplicationMenu { get; }

        APPLICATIONINVOCATION AppInvokationMethod { get; }

        bool IsFullScreenMode { get; }

        /// <summary>
        /// Typed as a FormClosingEventHandler, so a caller can attach it straight to a form's
        /// FormClosing event.
        /// </summary>
        FormClosingEventHandler ApplicationExit { get; }

        /// <summary>
        /// A plain EventHandler, so it can be hooked to any control event with the standard sender
        /// and EventArgs signature.
        /// </summary>
        EventHandler NotifyAppOnDoubleClick { get; }

        void AddApplicationUI();

        void AddDocument(IDocument pDoc);

        /// <summary>
        /// One of two creation paths: a short document type code with an argument array whose
        /// layout depends on that type.
        /// </summary>
        IDocument CreateDocument(Int16 docType, object[] array);

        /// <summary>
        /// The other creation path, which builds the document from a file format processor rather
        /// than from a type code.
        /// </summary>
        IDocument CreateDocument(IFileFormatProcessor fileFormatProcessor);

        /// <summary>
        /// Takes the file list and a caller-supplied ArrayList and returns an int count or code;
        /// quick view is chosen by the flag.
        /// </summary>
        int ViewFile(string[] files, bool IsQuickView, ArrayList unsupportedFileList);

        bool ValidateFile(string fileName);

        ArrayList GetDocumentsList();

        void SetActiveDocument(IDocument doc);

        bool IsDocumentOpened(string fileName, ArrayList openedDocList);

        void DisplayActiveDocMaximized(bool bShowmaximized);

        ApplicationCategory GetApplicationCategory();

        void SetProductCategory(String Category);

        GeneralSettings.LicenseType GetApplicationLicensing();

        string GetApplicationName();

        string GetApplicationTitle();

        string GetApplicationVersion();

        string GetApplicationYearofRelease();

        string GetApplicationBuildDate();

        string GetApplicationLogo();

        string GetApplicationIcon();

        ThemeName GetApplicationThemeName();

        string ShowPreviewPane();

        string GetFilePrevImg(string filePath);

        string GetApplicationMasterXmlUrlPath();

        string GetApplicationStateInfoXmlUrlPath();

        string GetApplicationLicenseUrlPath();

        string GetApplicationLicenseMoveUrlPath();

        string GetApplicationFeaturesUrlPath();

        string GetApplicationHelpUrlPath();

        string GetSupportUrlPath();

        string GetUpdateListUrl();

        string GetWhatIsNewUrl();

        string GetCompanyNameSalesEmail();

        string GetApplicationExtensions();

        string GetApplicationDocuments();

        string GetApplicationSettingsFile();

        string GetCommonSettingsFile();

        XmlDocument GetApplicationExtnObject();

        XmlDocument CreateApplicationLocalXml();

        ImageList GetAppDocsImageList();

        Image GetAppImageFromResource(string ImageName);

        ImageList GetInfrastructureImageList();

        /// <summary>
        /// Has the ToolClickEventHandler signature of UltraToolbarsManager, so it can be subscribed
        /// directly to a toolbar's ToolClick event.
        /// </summary>
        void InfrastructureItemsToolClick(object sender, ToolClickEventArgs e);

        void ApplicationItemsToolClick(object sender, ToolClickEventArgs e);

        void ShowCustomSettingsUI(string strSettingsUI, string[] Tabs, bool bShowRestoreOption, string selectedTabKey);

        void UpdateSettings();

        void UpdateApplicationMenuItems();

        void AddRecentlyusedToolstoToolbarManager(Int16 docType);

        ArrayList FilterSearchFileList(ArrayList searchedFolderFileList);

        ArrayList GetApplicationPanes();

        /// <summary>
        /// Passed by ref, so the implementation may replace the caller's array as well as fill it.
        /// </summary>
        bool GetKeyStrings(ref string[] sKeyStrings);

        bool ClearKeyStrings();

        /// <summary>
        /// A params array, so callers may pass no flags at all.
        /// </summary>
        bool GetWorkOfflineStatus(params int[] nDelFlag);

        bool IsSecureConnectionRequired();

        void ForceExit();
    }
}
