/*
 * Hosts the main form's side panes, its preferences dialogs, window and toolbar persistence, MDI
 * tab handling, window-message handling and license and work-offline checks.
 * InitApplicationSettings reads the application settings XML, creates one settings object per
 * entry by reflection and keeps them in m_SettingsUIInterfaces. The settings dialogs,
 * RestoreOption and RestoreAllSettings read that list, so it must be filled first. SaveSettings is
 * handed to each Preferences dialog as its save callback. Work-offline validation runs from
 * CheckforWorkofflineExpiry through ValidateBorrowdSysinfo and GetSystemInfo, and every failure
 * path ends in DeactivateBorrow.
 */
namespace DRARINIX.DocumentManager
{
    using DRARINIX.LorlaLio;
    using WelvoZo;
    using DRARINIX.EnSuiteUIUtility;
    using static DRARINIX.EnSuiteUIUtility.GeneralSettings;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinTabbedMdi;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Management;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml;

    internal partial class DocumentManagerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creates the explorer pane and docks it in drarinixControlPane1. Its open event goes to
        /// Document_OpenMultiFiles, so files picked there open like any other multi-file request.
        /// When the application's supported view is anything other than AppFileStructure, the pane
        /// is limited to quick view.
        /// </summary>
        private void ShowFileExplorer()
        {
            m_ExplorerBar = new DRARINIX.LorlaLio.DRARINIXExplorerBar(this);
            if (((ApplicationBase)m_pMainApp).GetApplicationSupportedViews() != AppSupportedViews.AppFileStructure)
            {
                m_ExplorerBar.IsQuickViewOnly = true;
            }
            m_ExplorerBar.documentOpen += new DRARINIX.LorlaLio.DRARINIXExplorerBar.Document_OpenFile(this.Document_OpenMultiFiles);
            drarinixControlPane1.AddPane(m_ExplorerBar);
        }

        /// <summary>
        /// Builds the file organizer pane the same way as the explorer. It uses the same quick-view
        /// rule and the same Document_OpenMultiFiles handler.
        /// </summary>
        private void ShowFileOrganizer()
        {
            m_FileOrganizer = new DRARINIX.LorlaLio.DRARINIXFileOrganizer();
            if (((ApplicationBase)m_pMainApp).GetApplicationSupportedViews() != AppSupportedViews.AppFileStructure)
            {
                m_FileOrganizer.IsQuickViewOnly = true;
            }
            m_FileOrganizer.documentOpen += new DRARINIX.LorlaLio.DRARINIXFileOrganizer.Document_OpenFile(this.Document_OpenMultiFiles);
            drarinixControlPane1.AddPane(m_FileOrganizer);
        }

        /// <summary>
        /// Docks the advertisement pane and locks it in place. It is pinned and can't be dragged,
        /// unpinned or resized, and it has no caption. The docking area two parents above the
        /// control then gets a width of 230 pixels.
        /// </summary>
        private void ShowAdvertisement()
        {
            m_Advertisement = new DRARINIXAdvertisement();
            drarinixControlPane1.AddPane(m_Advertisement);
            // This turns off the pin button for the whole dock manager, not only for this pane.
            drarinixControlPane1.ShowPinButton = false;
            // The pane can only be looked up by its control after AddPane has run, so this lookup
            // has to follow the previous line.
            DockableControlPane dockableControlPane = drarinixControlPane1.ControlPanes[m_Advertisement];
            dockableControlPane.Pinned = true;
            dockableControlPane.Settings.AllowDragging = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane.Settings.AllowPin = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane.Settings.AllowResize = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            (m_Advertisement.Parent.Parent as WindowDockingArea).Size = new System.Drawing.Size(230, -1);
        }

        /// <summary>
        /// Opens the modal preferences dialog over every loaded settings object. SaveSettings is
        /// attached as the dialog's save callback while it is open. The caller receives the dialog
        /// result.
        /// </summary>
        internal DialogResult ShowSettingsUI()
        {
            Preferences preferencesUI = new Preferences((ApplicationBase)m_pMainApp);
            preferencesUI.Owner = this;
            preferencesUI.ChangeApplicationName(m_pMainApp.GetApplicationName());
            preferencesUI.CreateApplicationSettingsUI(m_SettingsUIInterfaces, true);
            preferencesUI.settings += new SaveSettings(SaveSettings);
            DialogResult dlgResult = preferencesUI.ShowDialog();
            // Detaches the callback once the dialog has closed, so the discarded dialog holds no
            // handler pointing back to this form.
            preferencesUI.settings -= new SaveSettings(SaveSettings);
            // License-type menus are refreshed only after OK, because a cancelled dialog leaves
            // the license settings unchanged.
            if (dlgResult == DialogResult.OK)
            {
                this.UpdateLicenseTypeMenus();
            }
            return dlgResult;
        }

        /// <summary>
        /// Opens the preferences dialog limited to the settings objects whose file name exactly
        /// equals strSettingsUI. The comparison is case-sensitive. Every match is included, and the
        /// dialog still opens with an empty list when nothing matches. The dialog result is not
        /// returned.
        /// </summary>
        internal void ShowCustomSettingsUI(string strSettingsUI, string[] strTab, bool bShowRestoreOption, string selectedTab)
        {
            Preferences preferencesUI = new Preferences((ApplicationBase)m_pMainApp);
            preferencesUI.Owner = this;
            ArrayList SettingsUIList = new ArrayList();
            foreach (DRARINIX.EnSuiteUIUtility.ISettings item in m_SettingsUIInterfaces)
            {
                if (item.GetSettingsFileName().Equals(strSettingsUI))
                {
                    SettingsUIList.Add(item);
                }
            }

            preferencesUI.CreateApplicationSettingsUI(SettingsUIList, strTab, bShowRestoreOption, selectedTab);
            preferencesUI.settings += new SaveSettings(SaveSettings);
            preferencesUI.ShowDialog();
            preferencesUI.settings -= new SaveSettings(SaveSettings);
        }

        /// <summary>
        /// The array overload collects every settings object whose file name appears anywhere in
        /// strSettingsUI. Items keep the order of m_SettingsUIInterfaces, not the order of the
        /// names. For example, names ["A","B"] over objects [B1, A1] give [B1, A1].
        /// </summary>
        internal void ShowCustomSettingsUI(string[] strSettingsUI, string[] strTab, bool bShowRestoreOption, string selectedTabKey)
        {
            Preferences preferencesUI = new Preferences((ApplicationBase)m_pMainApp);
            preferencesUI.Owner = this;
            ArrayList SettingsUIList = new ArrayList();
            foreach (DRARINIX.EnSuiteUIUtility.ISettings item in m_SettingsUIInterfaces)
            {
                for (int i = 0; i < strSettingsUI.Length; i++)
                {
                    // The Contains check stops an object from being added twice when the same name
                    // appears more than once in strSettingsUI.
                    if (item.GetSettingsFileName().Equals(strSettingsUI[i]) && !SettingsUIList.Contains(item))
                    {
                        SettingsUIList.Add(item);
                    }
                }
            }
            preferencesUI.CreateApplicationSettingsUI(SettingsUIList, strTab, bShowRestoreOption, selectedTabKey);
            preferencesUI.settings += new SaveSettings(SaveSettings);
            preferencesUI.ShowDialog();
            preferencesUI.settings -= new SaveSettings(SaveSettings);
        }

        /// <summary>
        /// Rebuilds m_SettingsUIInterfaces from the children of the settings document's root
        /// element. Each child names a type in its Assembly node and a file in its DLL node. An
        /// entry whose DLL file is missing is skipped without any message.
        /// </summary>
        internal void InitApplicationSettings()
        {
            XmlNodeList settingsUINodeList = ((ApplicationBase)m_pMainApp).GetApplicationSettingsDoc().DocumentElement.ChildNodes;
            m_SettingsUIInterfaces = new ArrayList();

            // load all Dlls
            for (int i = 0; i < settingsUINodeList.Count; i++)
            {
                DRARINIX.EnSuiteUIUtility.ISettings settingsUI = null;
                string typeStr = null;
                typeStr = settingsUINodeList[i].SelectSingleNode("Assembly").InnerText;
                string dllName = settingsUINodeList[i].SelectSingleNode("DLL").InnerText;
                // The DLL name is resolved against the executable's startup folder. A rooted name
                // would replace that folder, as Path.Combine does.
                string strDLLFullPath = Path.Combine(System.Windows.Forms.Application.StartupPath, dllName);
                if (File.Exists(strDLLFullPath))
                {
                    try
                    {
                        System.Reflection.Assembly assem = System.Reflection.Assembly.LoadFrom(strDLLFullPath);
                        // A null type means the named type was not found, and the entry is
                        // skipped.
                        Type docType = ApplicationDocument.GetTypeFromDocType(typeStr, assem);
                        if (docType != null)
                        {
                            // The settings type is constructed with the application name, the
                            // application category and its own XML node, so it needs a constructor
                            // that takes those three arguments.
                            settingsUI = Activator.CreateInstance(docType, m_pMainApp.GetApplicationName(), m_pMainApp.GetApplicationCategory(), settingsUINodeList[i]) as ISettings;
                            // The object is added to the list before ReadSettings runs, so an
                            // exception from ReadSettings still leaves it in the list.
                            m_SettingsUIInterfaces.Add(settingsUI);
                            settingsUI.ReadSettings();
                        }
                    }
                    catch (System.Exception)
                    {
                        string strMsgHeading = "Component Failure";
                        string strApplicationName = m_pMainApp.GetApplicationName();
                        string strSupportEmail = ((ApplicationBase)m_pMainApp).GetCompanySupportEmail();
                        string strMessage = "Loading " + dllName + " has failed. " + strApplicationName + " will not work properly." +
                                   "\n\n" + "Contact Technical Support at " + strSupportEmail + " by sending a snapshot of this message.";
                        GeneralUI.ActivateErrorMsgWnd(null, m_pMainApp.GetApplicationName(), strMsgHeading, strMessage);
                        // After a load failure the loop stops, so the entries after the failing
                        // one are never loaded.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Save callback for the preferences dialog. In the first pass every settings UI gets
        /// SaveValues, and the result is the AND of all returns. For example, UIs returning true,
        /// false, true still all save, and the result is false. In the second pass every settings
        /// object persists through SaveSettings, whether the first pass passed or failed and
        /// whether or not it had a UI.
        /// </summary>
        private bool SaveSettings(ArrayList arrSettingsUI)
        {
            bool isValid = true;

            foreach (DRARINIX.EnSuiteUIUtility.ISettings item in arrSettingsUI)
            {
                ISettingsUI settingsUI = null;
                settingsUI = item.GetSettingsUI();
                if (settingsUI != null)
                {
                    if (isValid)
                    {
                        isValid = settingsUI.SaveValues();
                    }
                    else
                    {
                        // Once one UI has failed, the later UIs still save their values, but the
                        // combined result stays false whatever they return.
                        settingsUI.SaveValues();
                        isValid = false;
                    }
                }
            }
            foreach (DRARINIX.EnSuiteUIUtility.ISettings item in arrSettingsUI)
            {
                item.SaveSettings();
            }
            return isValid;
        }

        /// <summary>
        /// These three dock-manager handlers repaint the whole form after pane buttons, splitter
        /// drags and dock toggles, so the MDI area redraws at its new size.
        /// </summary>
        private void drarinixControlPane1_AfterPaneButtonClick(object sender, Infragistics.Win.UltraWinDock.PaneButtonEventArgs e)
        {
            this.Refresh();
        }

        private void drarinixControlPane1_AfterSplitterDrag(object sender, Infragistics.Win.UltraWinDock.PanesEventArgs e)
        {
            this.Refresh();
        }

        private void drarinixControlPane1_AfterToggleDockState(object sender, Infragistics.Win.UltraWinDock.PaneEventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Runs for each new MDI tab. It hooks the child's TextChanged event so the title and
        /// tooltip follow later renames, then sets the tooltip to the document name. The direct
        /// cast requires every MDI child form to derive from DocumentBase.
        /// </summary>
        private void ultraTabbedMdiManager1_InitializeTab(object sender, Infragistics.Win.UltraWinTabbedMdi.MdiTabEventArgs e)
        {
            if (e.Tab == null || e.Tab.Form == null)
            {
                return;
            }
            e.Tab.Form.TextChanged += new System.EventHandler(TabFormTextChanged);
            e.Tab.ToolTip = ((DRARINIX.EnSuiteUIUtility.DocumentBase)e.Tab.Form).DocumentName;
        }

        /// <summary>
        /// When the last child closes, full screen is left, the active document type is reset to -1
        /// and the title drops its document part. The window menu is refreshed after every close.
        /// </summary>
        private void ultraTabbedMdiManager1_TabClosed(object sender, Infragistics.Win.UltraWinTabbedMdi.MdiTabEventArgs e)
        {
            if (this.MdiChildren.Length == 0)
            {
                if (bFullScreenMode)
                {
                    this.ExitFullScreen();
                }
                AppProfiles.GetAppProfileObj().ActiveDocType = -1;
                SetTitleText();
            }

            UpdateWindowMenuItem();
        }

        /// <summary>
        /// Keeps the title and tooltips in step with a document whose text changed. The title
        /// changes only when that document is on the active tab, but the tooltip is updated for any
        /// tab. Nothing happens at all when there is no active tab.
        /// </summary>
        private void TabFormTextChanged(object sender, System.EventArgs e)
        {
            Infragistics.Win.UltraWinTabbedMdi.MdiTab activeTab = ultraTabbedMdiManager1.ActiveTab;
            if (activeTab == null)
            {
                return;
            }
            System.Windows.Forms.Form selectedDooument = sender as System.Windows.Forms.Form;
            Infragistics.Win.UltraWinTabbedMdi.MdiTab selectedTab = ultraTabbedMdiManager1.TabFromForm(selectedDooument);
            if (activeTab == selectedTab)
            {
                SetTitleText();
            }

            selectedTab.ToolTip = ((DRARINIX.EnSuiteUIUtility.DocumentBase)selectedDooument).DocumentName;
            // A CAD document that has a parent document gets " (Read Only)" added to its tooltip.
            if (selectedDooument is ICADDocument && ((DRARINIX.EnSuiteUIUtility.DocumentBase)selectedDooument).ParentDocument != null)
            {
                selectedTab.ToolTip = ((DRARINIX.EnSuiteUIUtility.DocumentBase)selectedDooument).DocumentName + " (Read Only)";
            }
        }

        /// <summary>
        /// Restores the bounds and state that SavePosition stored. Nothing is restored when the
        /// stored screen size differs from the current primary screen. For example, bounds saved on
        /// a 1920×1080 screen are ignored on 2560×1440, and the form keeps its default placement.
        /// </summary>
        private void LoadPosition()
        {
            ApplicationLayout position = new ApplicationLayout();
            if (position.ScreenHeight != null && position.ScreenHeight.Length > 0 ||
                position.ScreenWidth != null && position.ScreenWidth.Length > 0)
            {
                if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height != System.Int32.Parse(position.ScreenHeight) ||
                    System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width != System.Int32.Parse(position.ScreenWidth))
                {
                    // Don't rest the size if the window was set with a different Screens size.
                    return;
                }
            }

            if (position.WindowState != null && position.WindowState.Length > 0)
            {
                // Manual start position is needed for the Top and Left values below to take
                // effect. It is only set when a window state was stored.
                this.WindowState = (FormWindowState)System.Int32.Parse(position.WindowState);
                this.StartPosition = FormStartPosition.Manual;
            }

            if (position.Top != null && position.Top.Length > 0)
            {
                // Negative coordinates are clamped to zero, so a stored Top of -8 becomes 0 and
                // the window starts on screen.
                this.Top = System.Int32.Parse(position.Top) > 0 ? System.Int32.Parse(position.Top) : 0;
            }
            if (position.Left != null && position.Left.Length > 0)
            {
                this.Left = System.Int32.Parse(position.Left) > 0 ? System.Int32.Parse(position.Left) : 0;
            }
            if (position.Height != null && position.Height.Length > 0)
            {
                // A stored height or width of zero or less is replaced by the full primary-screen
                // size.
                this.Height = System.Int32.Parse(position.Height) > 0 ? System.Int32.Parse(position.Height) : System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            }
            if (position.Width != null && position.Width.Length > 0)
            {
                this.Width = System.Int32.Parse(position.Width) > 0 ? System.Int32.Parse(position.Width) : System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            }
            return;
        }

        /// <summary>
        /// Stores the primary-screen size with the window's bounds so LoadPosition can tell whether
        /// they still fit. A minimized window is stored as Normal with its restore bounds, so the
        /// next start never opens minimized.
        /// </summary>
        public void SavePosition()
        {
            ApplicationLayout position = new ApplicationLayout();

            position.ScreenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString();
            position.ScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString();
            if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
            {
                if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
                {
                    // Save the restored bounds, because it will give us the position the window will takeup when it's restored.
                    position.WindowState = ((int)System.Windows.Forms.FormWindowState.Maximized).ToString();
                    // For a maximized window the stored bounds are the restore bounds. This gives
                    // the size the window takes when it is later un-maximized.
                    position.Top = this.RestoreBounds.Top.ToString();
                    position.Left = this.RestoreBounds.Left.ToString();
                    position.Height = this.RestoreBounds.Height.ToString();
                    position.Width = this.RestoreBounds.Width.ToString();
                }
                else
                {
                    position.WindowState = ((int)this.WindowState).ToString();
                    position.Top = this.Top.ToString();
                    position.Left = this.Left.ToString();
                    position.Height = this.Height.ToString();
                    position.Width = this.Width.ToString();
                }
            }
            else
            {
                position.WindowState = ((int)System.Windows.Forms.FormWindowState.Normal).ToString();
                position.Top = this.RestoreBounds.Top.ToString();
                position.Left = this.RestoreBounds.Left.ToString();
                position.Height = this.RestoreBounds.Height.ToString();
                position.Width = this.RestoreBounds.Width.ToString();
            }
            // Nothing is persisted until WriteXmlFile runs.
            position.WriteXmlFile();
            return;
        }

        /// <summary>
        /// Loads the toolbar and ribbon layout from EsToolbarLayout.xml in the application data
        /// folder. A missing or unreadable file falls back to the default layout from InitializeUI.
        /// The finally block closes the stream on both paths.
        /// </summary>
        private void LoadToolbarLayout()
        {
            FileStream fileStreamer = null;
            string fileName = GeneralUtility.GetApplicationDataPath(m_pMainApp.GetApplicationName(), "EsToolbarLayout.xml");

            if (!System.IO.File.Exists(fileName))
            {
                InitializeUI();
                return;
            }

            try
            {
                fileStreamer = new FileStream(fileName, FileMode.Open);
                fileStreamer.Seek(0, SeekOrigin.Begin);
                m_toolbarsManager.LoadFromXml(fileStreamer);
            }
            catch (Exception)
            {
                //maybe the toolbar layout xml has become corrupted - revert to default settings
                InitializeUI();
            }
            finally
            {
                if (fileStreamer != null)
                {
                    fileStreamer.Close();
                }
            }
        }

        /// <summary>
        /// Writes the current toolbar layout to the same file LoadToolbarLayout reads.
        /// FileMode.Create replaces any earlier contents.
        /// </summary>
        private void SaveToolbarLayout()
        {
            FileStream fileStreamer = new FileStream(GeneralUtility.GetApplicationDataPath(m_pMainApp.GetApplicationName(), "EsToolbarLayout.xml"), FileMode.Create);
            fileStreamer.Seek(0, SeekOrigin.Begin);
            m_toolbarsManager.SaveAsXml(fileStreamer, true);
            fileStreamer.Close();
        }

        /// <summary>
        /// Restores defaults for every settings object whose file name exactly equals name. An
        /// unknown name changes nothing.
        /// </summary>
        public void RestoreOption(string name)
        {
            foreach (DRARINIX.EnSuiteUIUtility.ISettings item in m_SettingsUIInterfaces)
            {
                if (item.GetSettingsFileName().Equals(name))
                {
                    item.RestoreSettings();
                }
            }
        }

        /// <summary>
        /// Restores defaults for every loaded settings object, with no filter.
        /// </summary>
        public void RestoreAllSettings()
        {
            foreach (DRARINIX.EnSuiteUIUtility.ISettings item in m_SettingsUIInterfaces)
            {
                item.RestoreSettings();
            }
        }

        /// <summary>
        /// Enables or disables closing the MDI tab that shows pDoc. A null document, a document
        /// that is not a form, or a form without a tab is ignored. Passing False also hides the
        /// close button. Passing True or Default changes only AllowClose and leaves the button
        /// visibility as it was.
        /// </summary>
        internal void EnableMdiTabCloseButton(DRARINIX.EnSuiteUIUtility.IDocument pDoc, Infragistics.Win.DefaultableBoolean enable)
        {
            System.Windows.Forms.Form childForm = null;
            if (pDoc != null)
            {
                childForm = pDoc as System.Windows.Forms.Form;
                if (childForm != null)
                {
                    Infragistics.Win.UltraWinTabbedMdi.MdiTab mdiTab = ultraTabbedMdiManager1.TabFromForm(childForm);
                    if (mdiTab != null)
                        mdiTab.Settings.AllowClose = enable;

                    if (mdiTab != null && enable == Infragistics.Win.DefaultableBoolean.False) 
                        mdiTab.Settings.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
                }
            }
        }

        /// <summary>
        /// The command-line message (WM_COPYDATA) carries in LParam a COPYDATASTRUCT: the file path in its
        /// data and the quick-view flag in dwData.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // A minimized main window is restored before the file opens, so the document is
            // visible.
            if (m.Msg == DRARINIX.EnSuiteUIUtility.GeneralUtility.WM_CMDLINE_FILE_NAME)
            {
                if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                {
                    this.RestoreApplication();
                }

                try
                {
                    DRARINIX.EnSuiteUIUtility.GeneralUtility.COPYDATASTRUCT copyData = (DRARINIX.EnSuiteUIUtility.GeneralUtility.COPYDATASTRUCT)m.GetLParam(typeof(DRARINIX.EnSuiteUIUtility.GeneralUtility.COPYDATASTRUCT));
                    // cbData counts bytes and the text is UTF-16, so half of it is the character
                    // count. For example, cbData 40 gives a 20-character path. Any non-zero dwData
                    // means quick view. A malformed message is swallowed so window-message
                    // processing continues.
                    ProcessCommandlineFiles(System.Runtime.InteropServices.Marshal.PtrToStringUni(copyData.lpData, copyData.cbData / 2), copyData.dwData.ToInt32());
                }
                catch { }
            }

            // When Windows asks to end the session, the process exits at once with code 1 and this
            // method does not return. Application.Exit is used only if Environment.Exit throws.
            if (m.Msg == DRARINIX.EnSuiteUIUtility.GeneralUtility.WM_QUERYENDSESSION)
            {
                try
                {
                    System.Environment.Exit(1);
                }
                catch
                {
                    System.Windows.Forms.Application.Exit();
                }
            }

            // WM_CLOSE
            if (m.Msg == 0x0010)
            {
                // Closing handlers are detached before the base class processes WM_CLOSE.
                RemoveClosingMethodEvents();
            }
            // Every message, including those handled above, still goes to the base form.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Opens one file passed from another launch. An empty path or a path that doesn't exist is
        /// ignored. isQuickView is converted to bool, so any non-zero value opens in quick view.
        /// </summary>
        private void ProcessCommandlineFiles(string strFileName, int isQuickView)
        {
            if (strFileName.Length > 0)
            {
                if (File.Exists(strFileName))
                {
                    string[] strFileNameList = { strFileName };

                    System.Collections.ArrayList arrDocList = new System.Collections.ArrayList();
                    m_pMainApp.ViewFile(strFileNameList, Convert.ToBoolean(isQuickView), arrDocList);

                    // After a command-line start, the first file opened this way switches the
                    // application mode to a direct launch.
                    if (m_pMainApp.AppInvokationMethod == DRARINIX.EnSuiteUIUtility.APPLICATIONINVOCATION.COMMANDLINE)
                    {
                        (m_pMainApp as ApplicationBase).SetApplicationMode = DRARINIX.EnSuiteUIUtility.APPLICATIONINVOCATION.APPFROMDIRECTLAUNCH;
                    }

                    strFileNameList = null;
                    arrDocList.Clear();
                    arrDocList = null;
                }
            }
        }

        /// <summary>
        /// Logs the floating session out. Every open document except startup documents is closed,
        /// the session is logged off if one exists, and the license state is reset. The title and
        /// license tools are then refreshed.
        /// </summary>
        internal void SessionLicenseLogoff()
        {
            DRARINIXSessionLicenseEntry sessionLicObject = (m_pMainApp as ApplicationBase).GetSessionLicObject();
            ArrayList arrDocList = new ArrayList();
            arrDocList = GetDocumentsList();
            int docCount = arrDocList.Count;
            int startupDocCount = 0;
            if (docCount > 0)
            {
                // The document list is walked from last to first. Each non-startup document has
                // its form closed and then passes through DocumentClose.
                for (int i = docCount - 1; i >= 0; i--)
                {
                    IDocument doc = arrDocList[i] as IDocument;
                    if (doc != null)
                    {
                        if (doc.GetDocumentType() != DOCUMENTTYPE.STARTUP)
                        {
                            DocumentBase thisDoc = doc as DRARINIX.EnSuiteUIUtility.DocumentBase;
                            (thisDoc as Form).Close();
                            DocumentClose(doc);
                        }
                        else
                            startupDocCount = startupDocCount + 1;
                    }
                }
            }

            // Logoff runs only with a session object and a non-empty session id. The server is
            // told first, then the post-logoff action runs for that id, and then the key string is
            // cleared.
            if (sessionLicObject != null && DRARINIXLoginWizard.m_SessionID != "")
            {
                sessionLicObject.LogOffApplication();
                m_pAppSess.PostLogoffAction(DRARINIXLoginWizard.m_SessionID);

                sessionLicObject.ClearKeyString();
                sessionLicObject = null;
            }
            DRARINIXLicenseCheck licObject = ApplicationBase.GetLicenseCheckObject();
            licObject.ResetLicStatus();
            SetTitleText();
            // Under local licensing the local license is checked again after the reset, so the
            // license state is filled in again.
            if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == LicenseType.LOCAL)
            {
                //This method is assigned here again, signifies that, there is no License is actively running in the applications state.
                DRARINIXLicenseCheck local_licObject = ApplicationBase.GetLicenseCheckObject();
                local_licObject.CheckLocalLicense();
            }
            this.UpdateSessionLicenseTypeTools();

            ArrayList tDocTypeList = GetDocumentsList();
            int tDocCount = tDocTypeList.Count;
        }

        /// <summary>
        /// Shows or hides the login and logoff UI according to the licensing type. Local and
        /// license-less modes hide all of it. Float and corporate modes show it only when not
        /// working offline. Any other type leaves the UI as it is.
        /// </summary>
        public void UpdateSessionLicenseTypeTools()
        {
            if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.LOCAL ||
                (m_pMainApp as ApplicationBase).GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.LICENSE_LESS)
            {
                this.LoginToolStripMenuItem.Visible = false;
                this.LogoffToolStripMenuItem.Visible = false;
                this.mLicensePanel.Visible = false;
                this.toolSeparator.Visible = false;
                this.m_toolbarsManager.Tools["LoginLogoff"].SharedProps.Visible = false;
            }
            else if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.FLOAT ||
                     (m_pMainApp as ApplicationBase).GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.CORPORATE_LEVEL)
            {
                if (!m_pMainApp.GetWorkOfflineStatus())
                {
                    this.m_toolbarsManager.Tools["LoginLogoff"].SharedProps.Visible = true;
                    // Both click handlers are removed from loginBtn here and neither is added back
                    // by this method.
                    loginBtn.Click -= LoginToolStripMenuItem_Click;
                    loginBtn.Click -= LogoffToolStripMenuItem_Click;

                    Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

                    // The license panel takes the Help ribbon tab's background image so it blends
                    // with the ribbon.
                    if (m_toolbarsManager.Ribbon.Tabs["Help"].Settings.Appearance.ImageBackground != null)
                    {
                        this.mLicensePanel.BackgroundImage = this.m_toolbarsManager.Ribbon.Tabs["Help"].Settings.Appearance.ImageBackground;
                        appearance.ImageBackground = this.m_toolbarsManager.Ribbon.Tabs["Help"].Settings.Appearance.ImageBackground;
                    }

                    // A non-empty session id means a user is logged in. In that case the tool
                    // reads Logoff and only the Logoff menu item is enabled. Otherwise the tool
                    // reads Login and only the Login item is enabled.
                    if (DRARINIXLoginWizard.m_SessionID != "")
                    {
                        this.m_toolbarsManager.Tools["LoginLogoff"].SharedProps.Caption = "Logoff";
                        LoginToolStripMenuItem.Visible = true;
                        LoginToolStripMenuItem.Enabled = false;
                        LogoffToolStripMenuItem.Visible = true;
                        LogoffToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        this.m_toolbarsManager.Tools["LoginLogoff"].SharedProps.Caption = "Login";
                        LoginToolStripMenuItem.Visible = true;
                        LoginToolStripMenuItem.Enabled = true;
                        LogoffToolStripMenuItem.Visible = true;
                        LogoffToolStripMenuItem.Enabled = false;
                    }

                    this.UpdateLicenseCheckTools();
                }
                else
                {
                    this.m_toolbarsManager.Tools["LoginLogoff"].SharedProps.Visible = false;
                    LoginToolStripMenuItem.Visible = false;
                    LogoffToolStripMenuItem.Visible = false;
                    this.mLicensePanel.Visible = false;
                    this.toolSeparator.Visible = false;
                }
                // In the online branch UpdateLicenseCheckTools runs twice, once inside the branch
                // and once here.
                this.UpdateLicenseCheckTools();
            }
        }

        /// <summary>
        /// Shows the license panel near the top-right only for float and corporate licenses outside
        /// full-screen mode, and hides it in every other case. The position is measured from the
        /// primary screen, not from the form. For example, a 1920-wide screen and a 200-wide panel
        /// give left 1920-200-26 = 1694 and top 31.
        /// </summary>
        private void SetLicensePanelLocation()
        {
            DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType licType = (m_pMainApp as ApplicationBase).GetApplicationLicensing();
            if ((licType == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.FLOAT) ||
                    licType == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.CORPORATE_LEVEL)
            {
                if (!this.bFullScreenMode)
                {
                    int rightMargin = 26;
                    int panelWidth = this.mLicensePanel.Width;
                    int left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - panelWidth - rightMargin;
                    int top = 31;
                    System.Drawing.Point panelLocation = new System.Drawing.Point(left, top);
                    this.mLicensePanel.Location = panelLocation;
                    this.mLicensePanel.BringToFront();
                    this.mLicensePanel.Visible = true;
                    return;
                }
            }
            this.mLicensePanel.Visible = false;
        }

        /// <summary>
        /// Builds the title as application title, optional build text, then the active document in
        /// brackets. For example, title App, build X and document a.dwg give "App (Build X) -
        /// [a.dwg]". The license installer never shows build text. An active tab without a form
        /// leaves the title unchanged.
        /// </summary>
        public void SetTitleText(bool bIncludeBuildInfo = true)
        {
            string buildInfoText = "";
            if (m_pMainApp.GetApplicationCategory() == ApplicationCategory.LICENSE_INSTALLER)
            {
                bIncludeBuildInfo = false;
            }
            if (bIncludeBuildInfo)
            {
                buildInfoText = " (Build " + m_pMainApp.GetApplicationBuildDate() + ")";
            }
            if (this.ultraTabbedMdiManager1.ActiveTab != null)
            {
                System.Windows.Forms.Form activeDoc = this.ultraTabbedMdiManager1.ActiveTab.Form;
                if (activeDoc != null)
                {
                    this.Text = m_pMainApp.GetApplicationTitle() + buildInfoText + " - [" + activeDoc.Text + "]";
                }
            }
            else
            {
                this.Text = m_pMainApp.GetApplicationTitle() + buildInfoText;
            }
        }

        /// <summary>
        /// Returns true when the borrowed work-offline license has just been deactivated. It
        /// returns false when it is still valid or when there is no work-offline file. Any
        /// exception counts as a generic error and also deactivates the license.
        /// </summary>
        public bool CheckforWorkofflineExpiry()
        {
            string flName = (m_pMainApp as ApplicationBase).GetWorkOfflineFilePath();

            if (flName != null && File.Exists(flName))
            {
                ArrayList arrList = new ArrayList();
                bool isBorrowed = false;
                try
                {
                    // A return of zero means the work-offline XML was read and arrList was filled.
                    // Any other result is treated as a changed file.
                    if (TraverseWorkOfflineInfoXml(ref arrList, ref isBorrowed) == 0)
                    {
                        if (isBorrowed)
                        {
                            // A borrowed license must still be on the same machine.
                            // ValidateBorrowdSysinfo reads the stored machine data from arrList.
                            if (!this.ValidateBorrowdSysinfo(arrList))
                            {
                                DeactivateBorrow((int)BORROW_STATUS_MSG_TYPE.HW_INFO_CHANGE);
                                return true;
                            }
                        }
                        DateTime expiryOffline = Convert.ToDateTime(arrList[2]);
                        // Today is taken from local time converted by ConvertLocalTimeToEST. Only
                        // the date parts are compared, so the time of day doesn't matter.
                        DateTime tempExpiryOffline = Convert.ToDateTime((m_pMainApp as ApplicationBase).ConvertLocalTimeToEST(DateTime.Now));
                        DateTime systemDate = tempExpiryOffline.Date;

                        TimeSpan timeSpan = expiryOffline.Date - systemDate;
                        // The expiry date must lie 1 to 45 days ahead. For example, 10 days left
                        // passes, while an expiry of today (0) or 50 days ahead deactivates.
                        if (timeSpan.Days <= 0 || timeSpan.Days > 45)
                        {
                            DeactivateBorrow((int)BORROW_STATUS_MSG_TYPE.EXPIRED);
                            return true;
                        }

                    }
                    else
                    {
                        DeactivateBorrow((int)BORROW_STATUS_MSG_TYPE.INFO_XML_FILE_CHANGE);
                        return true;
                    }
                }
                catch (Exception)
                {
                    DeactivateBorrow((int)BORROW_STATUS_MSG_TYPE.GENERIC_ERROR);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ends the borrowed license and tells the user why. For VALID_EXPIRY, the flag is
        /// refreshed and an info message shown only when DeActivateBorrowedLicense succeeds. The
        /// error types always deactivate and show an error, and the return value is ignored. An
        /// unrecognised type does nothing.
        /// </summary>
        private void DeactivateBorrow(int iErrMsgType)
        {
            string strErrMsgText = "";
            if (iErrMsgType == (int)BORROW_STATUS_MSG_TYPE.VALID_EXPIRY)
            {
                {
                    if (((ApplicationBase)m_pMainApp).DeActivateBorrowedLicense())
                    {
                        (m_pMainApp as ApplicationBase).GetWorkOfflineStatus(1);
                        strErrMsgText = "Your borrowed license has been submitted successfully, Please login to proceed.";
                        GeneralUI.ActivateInfoMsgWnd(null, m_pMainApp.GetApplicationName(), "Important Notification", strErrMsgText);
                    }
                }
                return;
            }
            else if (iErrMsgType == (int)BORROW_STATUS_MSG_TYPE.HW_INFO_CHANGE)
            {
                strErrMsgText = "Your Work Offline has failed due to system changes, follow the steps to use product in off line mode<br/><br/>" +
                    "1.Check your internet settings in Internet Explorer at \"Tools->Options->Connections\"<br/>2.Start the application again and follow the prompts.<br/>" +
                    "3.Login again and choose Work Offline.";
            }
            else if (iErrMsgType == (int)BORROW_STATUS_MSG_TYPE.EXPIRED ||
                     iErrMsgType == (int)BORROW_STATUS_MSG_TYPE.INFO_XML_FILE_CHANGE ||
                     iErrMsgType == (int)BORROW_STATUS_MSG_TYPE.GENERIC_ERROR)
            {
                strErrMsgText = "Work Offline has encountered some problem, follow the steps to use product in off line mode<br/><br/>" +
                    "1.Check your internet settings in Internet Explorer at \"Tools->Options->Connections\"<br/>2.Start the application again and follow the prompts.<br/>" +
                    "3.Login again and choose Work Offline.";
            }
            if (strErrMsgText.Length > 0)
            {
                ((ApplicationBase)m_pMainApp).DeActivateBorrowedLicense();
                (m_pMainApp as ApplicationBase).GetWorkOfflineStatus(1);//Updating the Work Offline Flag.
                GeneralUI.ActivateErrorMsgWnd(null, m_pMainApp.GetApplicationName(), "Notify Error", strErrMsgText);
            }
        }

        /// <summary>
        /// Appends three strings in a fixed order: machine name, processor id, and the comma-joined
        /// addresses of the network adapters that pass ParseCPUID. For example, two passing
        /// adapters give "A,B". ValidateBorrowdSysinfo reads these by index 0, 1 and 2.
        /// </summary>
        private void GetSystemInfo(ref ArrayList sBorowinfo)
        {
            string serverName = "";
            string szgetCPUID = "";
            string strMac = "";

            serverName = System.Environment.MachineName.ToString();


            if (System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
            {
                // Under Windows NT only the first processor's ProcessorId from WMI is used.
                ManagementClass mc = new ManagementClass("win32_processor");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    szgetCPUID = mo.Properties["processorID"].Value.ToString();
                    break;
                }
            }
            else
            {
                // Without WMI the computer is told by the id the licence component binds licences to.
                szgetCPUID = RenlaNorUtility.GetCPUIDFromRENLANOR();
            }
            foreach (System.Net.NetworkInformation.NetworkInterface netInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                string macCPUID = "";
                macCPUID = netInterface.GetPhysicalAddress().ToString();
                if (ParseCPUID(macCPUID))
                {
                    // Add it to the list.  
                    if (strMac.Length <= 0)
                        strMac = macCPUID;
                    else
                        strMac = strMac + "," + macCPUID;
                }
            }

            sBorowinfo.Add(serverName);
            sBorowinfo.Add(szgetCPUID);
            sBorowinfo.Add(strMac);
        }

        /// <summary>
        /// Compares the stored machine data at indices 4, 5 and 6 with the live values from
        /// GetSystemInfo, using substring matches. The machine counts as unchanged when at least
        /// two matches are found among the name, the processor id and the network addresses.
        /// </summary>
        private bool ValidateBorrowdSysinfo(ArrayList sBorowinfo)
        {
            int matchCount = 0;
            bool validSys = false;
            // These values are read before the try block, so a list that is too short throws to
            // the caller, whose catch deactivates with a generic error.
            string serverName = (string)sBorowinfo[4];
            string processorExpiry = (string)sBorowinfo[5];
            string macCPUIDInfoXml = (string)sBorowinfo[6];

            try
            {
                ArrayList systemInfo = new ArrayList();
                GetSystemInfo(ref systemInfo);

                if (serverName.Contains((string)systemInfo[0]))
                    matchCount++;

                if (processorExpiry.Contains((string)systemInfo[1]))
                    matchCount++;

                //Same Physical Network card should be present
                string[] macCPUIDInfoXmlSplit = macCPUIDInfoXml.Split(',');
                string[] macCPUIDSystemInfoSplit = ((string)systemInfo[2]).Split(',');

                // Each stored address adds at most one match, and scanning stops once the total
                // reaches 2. For example, name matches and processor differs with one address
                // found gives 2, which is valid. Two stored addresses that both match also give 2
                // on their own.
                for (int i = 0; i < macCPUIDInfoXmlSplit.Length; i++)
                {
                    for (int j = 0; j < macCPUIDSystemInfoSplit.Length; j++)
                    {
                        if (macCPUIDInfoXmlSplit[i].Contains(macCPUIDSystemInfoSplit[j]))
                        {
                            matchCount++;
                            break;
                        }
                    }
                    if (matchCount >= 2)
                        break;
                }
            }
            catch
            {/* Do nothing */ }

            // An exception in the comparison keeps whatever matches were counted before it was
            // thrown.
            if (matchCount >= 2)
                validSys = true;

            return validSys;
        }
    }
}
