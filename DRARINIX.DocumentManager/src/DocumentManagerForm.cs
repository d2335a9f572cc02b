/*
 * Hosts documents as tabbed MDI child windows and keeps the ribbon, tray menu and license tools in
 * step with which documents are open and which license type the application reports. AddDocument
 * hooks each document's Closed and FormClosing events and records the document with its type only
 * if ShowDocument succeeds; a closed window comes back through Document_Closed to DocumentClose,
 * which drops the entry, re-enables tools and, once the last document is gone, removes document
 * toolbars. UpdateClick checks the license, the Windows Installer version and an installer session
 * XML file to choose which update wizard page to open. Many members cast m_pMainApp to
 * ApplicationBase, so the main application object must be one. AddMenuBarItems must supply the
 * toolbars manager before the ribbon code runs.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Resources;
using System.Runtime.Remoting;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;
using DRARINIX.LorlaLio;
using DRARINIX.DocumentManager.Properties;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTabControl;
using static DRARINIX.DocumentManager.UpdateDocument;

namespace DRARINIX.DocumentManager{
    internal partial class DocumentManagerForm : Form {
        private bool bFullScreenMode;
        private FullScreenParams fullScreenObj;
        bool wndMaxPosition;
        bool useWndPosition;
        private System.ComponentModel.IContainer components;

        private UltraTabbedMdiManager ultraTabbedMdiManager1;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem exitEnSuiteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolSeparator;
        private ToolStripMenuItem maximizeToolStripMenuItem;
        private ToolStripMenuItem minimizeToolStripMenuItem;
        private ToolStripMenuItem restoreToolStripMenuItem;
        private ToolStripMenuItem LoginToolStripMenuItem;
        private ToolStripMenuItem LogoffToolStripMenuItem;
        internal DRARINIXControlPane drarinixControlPane1;
        private Infragistics.Win.UltraWinDock.AutoHideControl _DocumentManagerFormAutoHideControl;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _DocumentManagerFormUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _DocumentManagerFormUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _DocumentManagerFormUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _DocumentManagerFormUnpinnedTabAreaRight;
        private DRARINIXExplorerBar m_ExplorerBar;
        private DRARINIXFileOrganizer m_FileOrganizer;
        private DRARINIXAdvertisement m_Advertisement;
        /// <summary>
        /// Each document whose ShowDocument returned true, keyed by the document with its document
        /// type as the value. Keys must be unique, because Dictionary.Add throws on a duplicate.
        /// </summary>
        private Dictionary<IDocument, short> m_aDocumentList;
        /// <summary>
        /// Read only in DocumentClose: when the list becomes empty and this holds a format
        /// document, the document-based toolbars are removed and this is reset to null.
        /// </summary>
        private IDocument m_OldDocument;
        /// <summary>
        /// Source of titles, names, theme, licensing and URLs. Many members cast it to
        /// ApplicationBase, so those calls throw a NullReferenceException if the object is of
        /// another type.
        /// </summary>
        private IAppInterface m_pMainApp;
        private IsessionAppInterface m_pAppSess;
        internal ArrayList m_SettingsUIInterfaces;
        private ESCADFileFormatInfo m_pCADFileFormat;
        private Panel mLicensePanel;
        private DRARINIXButton loginBtn;
        private PictureBox pictureBox1;
        private UltraToolbarsDockArea _DocumentManagerForm_Toolbars_Dock_Area_Left;
        internal UltraToolbarsManager m_toolbarsManager;
        private UltraToolbarsDockArea _DocumentManagerForm_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _DocumentManagerForm_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _DocumentManagerForm_Toolbars_Dock_Area_Bottom;
        private ImageList docMgrImageList;
        private Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1;
        private Infragistics.Win.UltraWinToolbars.ButtonTool LoginLogoffBtn;
        private DRARINIXComboBox HowDoIComboBox;
        private Dictionary<string, string> KeyWordList;
        // The installer (WelvoZo) this window started.
        private Process m_WelvoZoProcess;
        /// <summary>
        /// Main MDI window. Its only argument check is the security check on the executing and
        /// calling assemblies. m_aDocumentList is created before InitApplicationSettings runs.
        /// </summary>
        public DocumentManagerForm(IAppInterface mainApp, IsessionAppInterface AppSess)
        {
            m_pMainApp = mainApp;
            m_pAppSess = AppSess;
            InitializeComponent();
            KeyDown += new KeyEventHandler(DocumentManagerForm_KeyDown);
            // The theme is applied after InitializeComponent, so the designer-created controls it
            // restyles already exist.
            ThemeName EThemeName = mainApp.GetApplicationThemeName();
            SetApplicationTheme(EThemeName);

            Assembly ass = Assembly.GetExecutingAssembly();
            // GetCallingAssembly here returns the assembly whose code invoked this constructor,
            // and both assemblies are handed to the security check.
            Assembly CallingAss = Assembly.GetCallingAssembly();
            GeneralUtility.DRARINIXSecurityCheck(ass, CallingAss);
            // Child windows stay tabbed and cannot be maximized out of the tab group; tab
            // placement is adjusted in ultraTabbedMdiManager1_TabDisplaying.
            ultraTabbedMdiManager1.AllowMaximize = false;
            ultraTabbedMdiManager1.TabDisplaying += ultraTabbedMdiManager1_TabDisplaying;

            // create a hash table to save the documents over
            m_aDocumentList = new Dictionary<IDocument, short>();

            string AppTitle = m_pMainApp.GetApplicationTitle();
            // A null title keeps the caption set in the designer; an empty string still replaces
            // it.
            if (AppTitle != null) {
                Text = AppTitle;
            }

            InitApplicationSettings();
            // These handlers are attached after InitApplicationSettings, so closing the form or
            // exiting the application during settings setup does not reach them.
            FormClosing += new FormClosingEventHandler(DocumentManagerForm_FormClosing);

            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
            // Turns off Office 2007 UI compatibility on the toolbars manager after all settings
            // are applied, whatever earlier setup left it as.
            if (m_toolbarsManager.Office2007UICompatibility) {
                m_toolbarsManager.Office2007UICompatibility = false;
            }
        }

        public void SetApplicationTheme(ThemeName EThemeName)
        {
            // Only BLACK, BLUE and GREEN change the look; any other value leaves the current
            // appearance unchanged.
            switch (EThemeName) {
                case ThemeName.BLACK:
                    SetBlackTheme();
                    break;
                case ThemeName.BLUE:
                    SetBlueTheme();
                    break;
                case ThemeName.GREEN:
                    SetGreenTheme();
                    break;
                default:
                    break;
            }
        }

        internal bool IsDemoVersion()
        {
            return false;
        }
               
        public bool IsLicenseChangeOptionsSupported()
        {
            // Whether the license settings tab is shown is decided entirely by the application
            // object.
            return (m_pMainApp as ApplicationBase).IsRequiredToShowLicSettingsTab();
        }

        public ImageList GetDocumentMgrImageList()
        {
            // Returns the designer image list, or null when it has not been created.
            if (docMgrImageList != null)
                return docMgrImageList;
            
            return null;
        }

        private void ultraTabbedMdiManager1_TabDisplaying(object sender, MdiTabEventArgs e)
        {
            // The decision is based on the form of the currently active tab, not on e.Tab, the tab
            // being displayed.
            if (ultraTabbedMdiManager1.ActiveTab != null)
            {
                IDocument ActiveDocument = ultraTabbedMdiManager1.ActiveTab.Form as IDocument;
                if (ActiveDocument != null)
                {
                    if (ActiveDocument.ShowInNewTab)
                    {
                        // When the active document asks for its own tab, the tab being displayed
                        // is moved into a new group placed after its current group, split
                        // vertically.
                        ultraTabbedMdiManager1.MoveToNewGroup(e.Tab, e.Tab.TabGroup, RelativePosition.After, Orientation.Vertical);
                    }

                    // Add logic to hide close button for first tab - License Information tab
                    if (ActiveDocument.GetDocumentType() == DOCUMENTTYPE.STARTUP)
                    {
                        // The close button is hidden only for the startup document and only under
                        // LICENSE_LESS licensing; other license types keep it closable.
                        if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.LICENSE_LESS)
                        {
                            EnableMdiTabCloseButton(ActiveDocument, DefaultableBoolean.False);
                        }
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }


        private void CloseAllDocuments()
        {
            // Keys are copied into an array first because DocumentClose removes entries from the
            // dictionary, and removing while enumerating its Keys would throw.
            int iCount = m_aDocumentList.Count;
            if (iCount > 0)
            {
                IDocument[] docKeys = new IDocument[iCount];
                m_aDocumentList.Keys.CopyTo(docKeys, 0);
                for (int i = 0; i < iCount; i++)
                {
                    DocumentClose(docKeys[i]);
                }
                // After every document is closed the dictionary is emptied and then set to null,
                // and only then are the menu items refreshed.
                m_aDocumentList.Clear();
            }
            m_aDocumentList = null;
            UpdateMenuItems();
        }
        private bool DocumentClose(IDocument dd)
        {
            // A null document throws at once, so Document_Closed with a sender that is not an
            // IDocument ends here.
            if (dd == null)
            {
                throw new System.Exception("Empty document not expected in DocumentClose function");
            }
            // The ContainsKey check lets this also handle a document that was never added because
            // its ShowDocument returned false.
            if (m_aDocumentList.ContainsKey(dd))
            {
                m_aDocumentList.Remove(dd);
            }

            // Undoes what AddDocument does for an update document, making the two update tools
            // usable again.
            if (dd.GetDocumentType() == DOCUMENTTYPE.UPDATE)
            {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Update Software", true);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Add/Remove Components", true);
            }
            // Web documents use the Navigate group on the Home tab, so it is hidden again when one
            // closes.
            if (dd is IWebDocument)
            {
                // There should be a template in the Ribbon, and there should be a group called Navigate in that template
                if (this.m_toolbarsManager.Ribbon.Tabs["Home"].Groups.Exists("Navigate"))
                    this.m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Navigate"].Visible = false;
            }

            // Document toolbars are torn down only when this close leaves no documents and the
            // last recorded document was a format document.
            if ((m_aDocumentList.Count == 0) && (m_OldDocument is IFormatDocument))
            {
                // When a Tools tab exists its toolbars are removed; otherwise the document-based
                // tools live on the Home tab and are removed there.
                if (this.m_toolbarsManager.Ribbon.Tabs.Exists("Tools"))
                {
                    RemoveToolBarsFromManager();
                }
                else
                {
                    RemoveDocBasedToolsFromHomeTab();  // This is only when the tool group is supported on the home tab
                }
                // With the document tools gone, the ribbon returns to the Home tab.
                m_toolbarsManager.Ribbon.SelectedTab = m_toolbarsManager.Ribbon.Tabs["Home"];
                m_OldDocument = null;
            }
            // Properties are cleared whether or not the document was in the list.
            dd.ClearDocumentProperties();

            Form tabForm = dd as Form;
            if (tabForm != null)
            {
                // Removing with a new delegate works because delegates compare equal when they
                // point to the same method on the same target.
                tabForm.TextChanged -= new EventHandler(TabFormTextChanged);
            }
            return true;
        }

        private bool CheckWindowsInstallerVersionCompatible()
        {
            // msiexec.exe is looked up in the Windows system folder.
            string strMSIExecFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "msiexec.exe");
            if (File.Exists(strMSIExecFileName))
            {
                FileVersionInfo info;
                // If the version resource cannot be read, the installer is treated as
                // incompatible.
                try
                {
                    info = FileVersionInfo.GetVersionInfo(strMSIExecFileName);
                }
                catch
                {
                    return false;
                }
                // Requires version 3.1.4000 or later. For example, 4.5 passes on the major part,
                // 3.2 on the minor part, 3.1.4000 passes, while 3.1.3999 and 3.0 fall through to
                // false.
                if (info.ProductMajorPart > 3)
                    return true;
                else if (info.ProductMajorPart == 3)
                {
                    if (info.ProductMinorPart > 1)
                        return true;
                    else if (info.ProductMinorPart == 1)
                    {
                        if (info.ProductBuildPart >= 4000)
                            return true;
                    }
                }
            }
            // A missing msiexec.exe also counts as incompatible.
            return false;
        }

        private void FileDelete(string sFileName)
        {
            if (File.Exists(sFileName))
            {
                // Delete failures such as a locked file are ignored, so the caller goes on as if
                // the file were gone.
                try
                {
                    File.Delete(sFileName);
                }
                catch
                {
                }
            }
        }

        private bool IsInstallProceed(string sFileName)
        {
            // A missing file, an empty document or a missing DRARINIX_InstallProceed node all
            // count as "proceed"; only a node whose text is not exactly "Yes" returns false.
            if (File.Exists(sFileName))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, the loader does not fetch external resources such as DTDs
                // referenced by the file. Load errors are not caught here and reach the caller.
                doc.XmlResolver = null;
                doc.Load(sFileName);

                XmlElement docElement = doc.DocumentElement;
                if (docElement != null)
                {
                    XmlNode node = docElement.SelectSingleNode("DRARINIX_InstallProceed");
                    if (node != null)
                    {
                        if (node.InnerText == "Yes")
                        {
                            // On "Yes" the document is saved back to the same path before
                            // returning true.
                            doc.Save(sFileName);
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

            }
            return true;
        }

        internal void UpdateClick(int UpdateOption)
        {
            string sInstallerXMLFile;
            string sUninstallerXMLFile;

            // Check the license type first
            GeneralSettings.LicenseType LicenseType = m_pMainApp.GetApplicationLicensing();
            // An unset license type is recorded as selected and the menus are refreshed, but the
            // local LicenseType still holds None, so neither license error below applies on this
            // call.
            if (LicenseType == GeneralSettings.LicenseType.None)
            {
                (m_pMainApp as ApplicationBase).SetLicenseTypeSelected();
                UpdateLicenseTypeMenus();
            }

            // License status is checked only for licensed modes, and only when a license check
            // object exists.
            if ((LicenseType != GeneralSettings.LicenseType.LICENSE_LESS) && (ApplicationBase.GetLicenseCheckObject() != null))
            {
                // With a LOCAL license and no valid status, the update stops with an error that
                // points to the license install menu.
                if (!ApplicationBase.GetLicenseCheckObject().CheckLicenseStatus()
                    && (LicenseType == GeneralSettings.LicenseType.LOCAL))
                {
                    // Valid license is not available. Update cannot proceed.
                    string strAdvertisement = "Valid license is not available. Update cannot proceed without valid license." + "Click \"Configure->License->Install\" menu for more details.";
                    GeneralUI.ActivateErrorMsgWnd(null, m_pMainApp.GetApplicationName(), "Notify Error", strAdvertisement);
                    return;
                }
                // For FLOAT and CORPORATE_LEVEL, an invalid status means the user is not logged
                // in, so the update stops and asks for a login.
                if (!ApplicationBase.GetLicenseCheckObject().CheckLicenseStatus())
                {
                    if (LicenseType == GeneralSettings.LicenseType.FLOAT ||
                        LicenseType == GeneralSettings.LicenseType.CORPORATE_LEVEL)
                    {
                        string strAdvertisement = "You are not logged in right now. Update cannot proceed until you login. Click \"Login\" menu to login.";
                        GeneralUI.ActivateErrorMsgWnd(null, m_pMainApp.GetApplicationName(), "Notify Error", strAdvertisement);
                        return;
                    }
                }
            }

            sInstallerXMLFile = "";
            // The uninstaller XML path is passed to every wizard opened below.
            sUninstallerXMLFile = (m_pMainApp as ApplicationBase).GetUninstallerXMLFile();

            // When msiexec is older than 3.1.4000, the wizard opens on the prerequisite page as a
            // manual update, and no session file is read.
            if (!CheckWindowsInstallerVersionCompatible())
            {
                sInstallerXMLFile = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();
                DRARINIXUpdateWizard UpdateWizard = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_PREREQUISITE, UPDATE_TYPE.MANUAL_UPDATE, UpdateOption, sInstallerXMLFile, sUninstallerXMLFile);
                UpdateWizard.ShowDialog(this);
            }
            else
            {
                sInstallerXMLFile = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();
                // The installer XML file acts as a record of an earlier update session; its
                // DRARINIX_InstallProceed node decides which resume page opens.
                if (File.Exists(sInstallerXMLFile))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(sInstallerXMLFile);

                    XmlElement docElement = doc.DocumentElement;
                    if (docElement != null)
                    {
                        XmlNode node = docElement.SelectSingleNode("DRARINIX_InstallProceed");
                        if (node != null)
                        {
                            // "Yes" opens the session-error page as a resume update and returns.
                            if (node.InnerText == "Yes")
                            {
                                DRARINIXUpdateWizard UpdateWizard = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_SESSON_ERROR, UPDATE_TYPE.RESUME_UPDATE, UpdateOption, sInstallerXMLFile, sUninstallerXMLFile);
                                UpdateWizard.ShowDialog(this);
                                return;
                            }
                            else
                            {
                                // With any other text, option 1 also opens the session-error page,
                                // and every other option opens the resume page.
                                if (UpdateOption == 1)
                                {
                                    DRARINIXUpdateWizard UpdateWizard = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_SESSON_ERROR, UPDATE_TYPE.RESUME_UPDATE, UpdateOption, sInstallerXMLFile, sUninstallerXMLFile);
                                    UpdateWizard.ShowDialog(this);
                                    return;
                                }
                                else
                                {
                                    DRARINIXUpdateWizard UpdateResumeWizard = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_RESUME, UPDATE_TYPE.RESUME_UPDATE, UpdateOption, sInstallerXMLFile, sUninstallerXMLFile);
                                    UpdateResumeWizard.ShowDialog(this);
                                    return;
                                }
                            }
                        }
                    }
                }
                // Reached only when there is no session file, no root element or no proceed node.
                // For option 1 the installer path switches to the add-installer file, and that
                // file and the uninstaller file are deleted before the wizard starts.
                if (UpdateOption == 1)
                {
                    // Delete existing updater file and installation session file
                    sInstallerXMLFile = (m_pMainApp as ApplicationBase).GetAddInstallerXMLFile();
                    FileDelete(sInstallerXMLFile);
                    FileDelete(sUninstallerXMLFile);
                }

                // Only this manual-update wizard is wired to ChangeMenuStatus, so only it can
                // change update menu items on this form.
                DRARINIXUpdateWizard UpdateWizard1 = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_MANUAL, UPDATE_TYPE.MANUAL_UPDATE, UpdateOption, sInstallerXMLFile, sUninstallerXMLFile);
                UpdateWizard1.ChangeMenuStatus += new DRARINIXUpdateWizard.ChangeUpdateMenuItemStatus(this.UpdateWizard_ChangeMenuStatus);
                UpdateWizard1.ShowDialog(this);
                return;
            }
        }

        /// <summary>
        /// Passes the wizard's menu name and state straight to ChangeUpdateMenuItemStatus.
        /// </summary>
        private void UpdateWizard_ChangeMenuStatus(string menuName, bool bMenuStatus)
        {
            ChangeUpdateMenuItemStatus(menuName, bMenuStatus);
        }

        public bool IsOpenTKlblVisible { get; set; }
        #region IDocumentManager Members

        /// <summary>
        /// The document must be a Form; the casts throw InvalidCastException otherwise. Close
        /// handlers are attached before ShowDocument, so a window closed during showing still
        /// reaches DocumentClose.
        /// </summary>
        public void AddDocument(IDocument pDoc)
        {
            ((Form)pDoc).Closed += new EventHandler(Document_Closed);
            ((Form)pDoc).FormClosing += new FormClosingEventHandler(pDoc.FormClosingMethod);

            // A document that fails to show is never recorded; DocumentClose still clears its
            // properties and detaches TextChanged.
            if (pDoc.ShowDocument())
            {
                // Adding the same document twice throws ArgumentException from Dictionary.Add.
                m_aDocumentList.Add(pDoc, pDoc.GetDocumentType());  //to list of DRARINIX.EnSuiteUIUtility.IDocuments shown in active tab
            }
            else
            {
                DocumentClose(pDoc);
            }

            // While an update document is open, Update Software and Add/Remove Components are
            // disabled; DocumentClose re-enables them.
            if (pDoc.GetDocumentType() == DOCUMENTTYPE.UPDATE)
            {
                DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Update Software", false);
                DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Add/Remove Components", false);
            }

            // If it is a startup tab then move the tab to the second group
            if (pDoc.GetDocumentType() == DOCUMENTTYPE.STARTUP)
            {
                // The active tab, taken to be the startup document just shown, is moved to index 0
                // of its own group.
                MdiTab tab = this.ultraTabbedMdiManager1.ActiveTab;
                if (tab != null)
                {
                    ultraTabbedMdiManager1.MoveToGroup(tab, tab.TabGroup, 0);
                }
                // Focus goes back to the second-to-last key. For example, with two documents cnt
                // is 2, so index 0, the earlier document, is activated. With one document nothing
                // is reactivated.
                var cnt = this.m_aDocumentList.Keys.Count;
                if (cnt > 1)
                {
                    IDocument dDoc = (IDocument)this.GetDocumentsList()[cnt - 2];
                    this.SetActiveDocument(dDoc);
                }
            }
        }

        /// <summary>
        /// Raised for each added document's window; routes the close through the shared
        /// DocumentClose path.
        /// </summary>
        private void Document_Closed(object sender, EventArgs e)
        {
            IDocument dDoc = sender as IDocument;
            DocumentClose(dDoc);
        }

        public void DocumentActivate(IDocument pDoc)
        {
            SetActiveDocument(pDoc);
        }

        #endregion IDocumentManager Members

        #region DRARINIXDocumentManager Members

        /// <summary>
        /// The toolbars manager must be stored before the ribbon group is added and InitializeUI
        /// runs, because both read m_toolbarsManager.
        /// </summary>
        public void AddMenuBarItems(UltraToolbarsManager toolbarsManager)
        {
            m_toolbarsManager = toolbarsManager;
            AddApplicationRibbonGrouptoToolbarManager();
            InitializeUI();
        }
        #endregion

        public UltraToolbarsManager GetToolBarManager()
        {
            return m_toolbarsManager;
        }
        /// <summary>
        /// Shows or hides license-related tools for the current license type, then refreshes the
        /// license check tools.
        /// </summary>
        public void UpdateLicenseTypeMenus()
        {
            GeneralSettings.LicenseType LicenseType = (m_pMainApp as ApplicationBase).GetApplicationLicensing();
            string strAutoBorrow = (m_pMainApp as ApplicationBase).GetBorrowLicenseType();
            switch (LicenseType)
            {
                case GeneralSettings.LicenseType.None:
                    {
                        // With no license type, Switch Mode, Manage Users and Work Offline are
                        // hidden; other tools keep their state.
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Switch Mode", false);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Manage Users", false);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Work Offline", false);
                        break;
                    }
                case GeneralSettings.LicenseType.LOCAL:
                    {
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Move License", true);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Info", true);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "User Information", true);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Install", true);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Manage Users", false);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Work Offline", false);
                        break;
                    }
                case GeneralSettings.LicenseType.FLOAT:
                case GeneralSettings.LicenseType.CORPORATE_LEVEL:
                    {
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Move License", false);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "User Information", false);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Install", false);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Manage Users", true);
                        this.m_toolbarsManager.Tools["Manage Users"].SharedProps.AppearancesSmall.Appearance.Image = Resources.Manage_Users;
                        // Work Offline appears only when the borrow license type string is exactly
                        // "1".
                        if (strAutoBorrow == "1")
                        {
                            ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Work Offline", true);
                        }
                        else
                        {
                            ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Work Offline", false);
                        }
                        break;
                    }
                // LICENSE_LESS changes no visibility here.
                case GeneralSettings.LicenseType.LICENSE_LESS:
                    break;
            }

            UpdateLicenseCheckTools();
        }

        public ContextMenuStrip GetTrayContextMenu()
        {
            return contextMenuStrip1;
        }

        /// <summary>
        /// A null menu falls back to the form's own tray menu. Either way, the separator and
        /// Login/Logoff items are inserted at positions 3 to 5, so the menu must already hold at
        /// least three items, or Insert throws.
        /// </summary>
        public void AddTrayContextMenu(ContextMenuStrip contextMenu)
        {
            if (contextMenu != null)
            {
                notifyIcon1.ContextMenuStrip = contextMenu;
            }
            else
            {
                notifyIcon1.ContextMenuStrip = contextMenuStrip1;
            }
                
            notifyIcon1.ContextMenuStrip.Items.Insert(3, toolSeparator);    // These items should be after the first 3 items added by the DocumentManager
            notifyIcon1.ContextMenuStrip.Items.Insert(4, LoginToolStripMenuItem);
            notifyIcon1.ContextMenuStrip.Items.Insert(5, LogoffToolStripMenuItem);
        }

        /// <summary>
        /// Login is handed to the application object's EnableLicense.
        /// </summary>
        private void LoginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            (m_pMainApp as ApplicationBase).EnableLicense();
        }

        private void LogoffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SessionLicenseLogoff();
        }

        private void InitializeUI()
        {
            // Toolbars dock inside this form.
            m_toolbarsManager.DockWithinContainer = this;

            m_toolbarsManager.ToolbarModified += new ToolbarModifiedEventHandler(toolbarsManager_ToolbarModified);
            // Customizing is enabled or disabled based on property setting
            GeneralSettings.LicenseType LicenseType = (m_pMainApp as ApplicationBase).GetApplicationLicensing();

            // In flat mode the tab style is set from the numeric value 5 cast to TabStyle.
            if (CADSettings.m_CADSettings.FlatModeToCameraToolBar)
            {
                ultraTabbedMdiManager1.TabGroupSettings.TabStyle = (TabStyle)5;
            }

            // These four tools start hidden; the checks below and UpdateLicenseTypeMenus then show
            // the ones that apply.
            ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Session License", false);
            ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Switch Mode", false);
            ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Install", false);
            ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Move License", false);


            m_toolbarsManager.Tools["About"].SharedProps.Caption = "&About " + m_pMainApp.GetApplicationName();

            m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["Options"].Caption = m_pMainApp.GetApplicationName();
            
            // There should be a template in the Ribbon, and there should be a group called Navigate in that template
            if (this.m_toolbarsManager.Ribbon.Tabs["Home"].Groups.Exists("Navigate"))
                this.m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Navigate"].Visible = false;


            // Session License stays hidden for floating and corporate licenses; every other type
            // gets Move License shown here.
            if ((LicenseType == GeneralSettings.LicenseType.FLOAT) || (LicenseType == GeneralSettings.LicenseType.CORPORATE_LEVEL))
            {
                ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Session License", false);
            }
            else
            {
                ////A hack to keep the size of License Information form bigger.
                ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Move License", true);
            }

            if (IsDemoVersion())
            {
                if (m_toolbarsManager.Tools.Exists("Batch Conversion"))
                    ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Batch Conversion", false);
            }

            // License menus are set first, then general menu items, then the Window menu.
            UpdateLicenseTypeMenus();
            UpdateMenuItems();
            UpdateWindowMenuItem();
        }

        private void SetStartUpImage()
        {
            // A null path or a missing file leaves the background unchanged; otherwise the image
            // is centered.
            string sFileName = (m_pMainApp as ApplicationBase).GetStartUpImagePath();
            if (sFileName != null)
            {
                if (File.Exists(sFileName))
                {
                    BackgroundImage = Image.FromFile(sFileName);
                    BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                }
            }
        }

        private void Tilehorizontal_Click(object sender, EventArgs e)
        {
            // Tile and cascade use the standard MDI layouts on this form's child windows.
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void TileVertical_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void Cascade_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        public IDocument GetActiveDocument()
        {
            return ActiveMdiChild as IDocument;
        }

        /// <summary>
        /// The document must be a Form. It is activated as a window and then as the form's MDI
        /// child.
        /// </summary>
        public void SetActiveDocument(IDocument pDoc)
        {
            Form pForm = (Form)pDoc;

            pForm.Activate();
            ActivateMdiChild(pForm);
        }

        /// <summary>
        /// Returns a new ArrayList of the keys, so callers can change it without touching the
        /// dictionary; its order is the dictionary's enumeration order.
        /// </summary>
        public ArrayList GetDocumentsList()
        {
            return (new ArrayList(m_aDocumentList.Keys));
        }

        /// <summary>
        /// Returns the live dictionary, so changes by callers affect the documents tracked here.
        /// </summary>
        internal Dictionary<IDocument, short> GetDocumentsDictionary()
        {
            return m_aDocumentList;
        }


        internal void DisplayWhatsNew()
        {
            // Shown automatically only when a network is available and the highlights setting is
            // on.
            if (NetworkInterface.GetIsNetworkAvailable() && GeneralSettings.CommonSettings.ShowUpdateHighlights)
            {
                DisplayWhatsNewDialog(true);
            }
        }
        internal void DisplayWhatsNewDialog(bool showDontShowDialogAgain)
        {
            WhatsNew dlg = new WhatsNew();
            dlg.SetShowAgainCheckBoxVisibility(showDontShowDialogAgain);

            string sUpdateUrl = m_pMainApp.GetWhatIsNewUrl();
            // With no URL nothing is shown and the setting stays as it was. A malformed URL makes
            // the Uri constructor throw.
            if (!string.IsNullOrEmpty(sUpdateUrl))
            {
                dlg.SetUpdatedVersionWebBrowserURL(new Uri(sUpdateUrl));
                dlg.Display(this, "What's New", DRARINIXMessageWindow.DynaWindowButtons.OK, DRARINIXMessageWindow.DynaWindowIcon.Information);

                if (showDontShowDialogAgain)
                {
                    // Checking the "don't show" box turns the setting off; leaving it clear keeps
                    // it on.
                    GeneralSettings.CommonSettings.ShowUpdateHighlights = !dlg.IsChecked;
                }
            }
        }

        // Remotely shutting down WelvoZo, only if it is not processing
        private bool CloseWelvoZoOrApplication(string strPortValue)
        {
            WelvoZo.DRARINIXRemoteInstallObject ro;
            // Activator.GetObject makes a .NET Remoting proxy for the given URL string. Errors
            // from the remote calls below are not caught here.
            ro = (WelvoZo.DRARINIXRemoteInstallObject)Activator.GetObject(typeof(WelvoZo.DRARINIXRemoteInstallObject), strPortValue);
            if (ro != null)
            {
                // An idle installer is stopped and the method returns false; a busy one is left
                // running and the main application is force-exited, returning true.
                if (!ro.IsInstallerBusy())
                {
                    ro.KillInstaller();
                    return false;
                }
                else
                {
                    m_pMainApp.ForceExit();
                    return true;
                }
            }
            return false;
        }

        internal void LicenseNotification()
        {
            // An empty culture name gives the invariant culture. It is set on the current thread
            // and not restored afterwards.
            CultureInfo culInfo = new CultureInfo("", false);
            Thread.CurrentThread.CurrentCulture = culInfo;
            try
            {
                // Any exception, including one from a null license check object, is swallowed, so
                // the notification fails silently.
                ApplicationBase.GetLicenseCheckObject().AuthenticateLicense(4);  //notification
            }
            catch (Exception)
            {

            }
        }
    }
}
