/*
 * Handles the main form's update check, the installer status file, switching the ribbon when the
 * active document tab changes, the tray icon and window-state commands, and the Window menu. A
 * background worker runs RunAutoUpdate, which combines an interrupted-install marker in the
 * installer XML with the server's update answer and the user's update setting. On tab activation
 * the previous document's toolbars and feature windows are removed and the new document's are
 * added; m_OldDocument carries the previous document from one activation to the next. SizeChanged
 * keeps two flags so RestoreApplication can return a minimized window to maximized.
 * UpdateWindowMenuItem walks the tab-group tree to decide which move and split commands are
 * enabled.
 */
#region Using Directives

using System;
using System.IO;
using System.Xml;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Globalization;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Microsoft.Win32;

using DRARINIX.DocumentManager.DRARINIX_EnSuitePassport;
#endregion

namespace DRARINIX.DocumentManager
{
    internal partial class DocumentManagerForm : Form
    {
        #region Private members

        /// <summary>
        /// Auto update functinality the check for update will be done with this funcitonality
        /// </summary>
        private void AutoUpdateWorkerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so its culture is set here; an empty name with no user
            // overrides gives the invariant culture for the parsing and formatting done in the
            // update check.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("", false);
            UPDATE_MESSAGE_NEW updateReturn = RunAutoUpdate();
            // The update result is handed back through e.Result to whoever handles the worker's
            // completion; the usage logging below does not change it.
            e.Result = updateReturn;

            // check if licensed
            if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.CORPORATE_LEVEL || (m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.LICENSE_LESS)
            {
                // Any exception from creating a proxy, converting the build date or the web call
                // is caught and ignored, so a logging failure never ends the worker with an error.
                try
                {
                    if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.CORPORATE_LEVEL)
                    {
                        // Corporate licences log through the corporate licence service; both
                        // branches apply the proxy settings before calling out.
                        DRARINIX.DocumentManager.CorporateLicense.CorporateLicense CorporateLicense = new DocumentManager.CorporateLicense.CorporateLicense();
                        ApplicationUtility.SetProxyInformation(CorporateLicense);
                        // This service takes the email first and the product code second; the
                        // other service takes them in the opposite order. The build date string
                        // must convert to an Int32, or the call is skipped through the catch.
                        CorporateLicense.LogUserInfo(DRARINIXSettings.ProfileSettings.userEmail, (m_pMainApp as ApplicationBase).GetProductCode(), Convert.ToInt32((m_pMainApp as ApplicationBase).GetApplicationBuildDate()));
                    }
                    else
                    {
                        // License-less installs log through the passport web service instead, with
                        // product code first and email second.
                        DRARINIX_EnSuitePassport.EnsuitePassport DRARINIX_EnSuitePassportWebService = new DRARINIX_EnSuitePassport.EnsuitePassport();
                        ApplicationUtility.SetProxyInformation(DRARINIX_EnSuitePassportWebService);
                        DRARINIX_EnSuitePassportWebService.LogUserInfo((m_pMainApp as ApplicationBase).GetProductCode(), DRARINIXSettings.ProfileSettings.userEmail, Convert.ToInt32((m_pMainApp as ApplicationBase).GetApplicationBuildDate()));
                    }
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Auto update functinality the check for update will be done with this funcitonality
        /// </summary>
        private UPDATE_MESSAGE_NEW RunAutoUpdate()
        {
            // Returns UPDATE_IDLE at once, without touching the toolbar, when the user chose no
            // update notifications or the build is a demo.
            if (GeneralSettings.CommonSettings.updateState == DRARINIX.EnSuiteUIUtility.GeneralSettings.UpdateState.NotifyNoUpdate || IsDemoVersion()) //manaual
                return UPDATE_MESSAGE_NEW.UPDATE_IDLE;

            // if license not available then no update available

            if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() != GeneralSettings.LicenseType.LICENSE_LESS)
            {
                // Only licensed builds are checked; when no license check object exists the check
                // is skipped and the update check continues.
                if (ApplicationBase.GetLicenseCheckObject() != null)
                {
                    // A failed license status stops the update check with
                    // UPDATE_LICENSE_NOTAVALIABLE before any file or network access.
                    if (!ApplicationBase.GetLicenseCheckObject().CheckLicenseStatus())
                        return UPDATE_MESSAGE_NEW.UPDATE_LICENSE_NOTAVALIABLE;
                }
            }

            // The Update Software tool is enabled both before and after the server check.
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Update Software", true);

            // Stays UPDATE_IDLE unless the installer file shows an interrupted install.
            UPDATE_MESSAGE_NEW udMsg = UPDATE_MESSAGE_NEW.UPDATE_IDLE;
            string xmlFilePath = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();

            // A missing installer file is not an error; the resume state is simply not set.
            if (File.Exists(xmlFilePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlFilePath);
                XmlElement root = doc.DocumentElement;

                if (root != null)
                {
                    XmlNode rootNode = root.SelectSingleNode("DRARINIX_InstallProceed");

                    // The installer file marks an interrupted installation with "No" under
                    // DRARINIX_InstallProceed; that state becomes UPDATE_RESUME, which is
                    // reconciled with the server result further down.
                    if (rootNode != null && rootNode.InnerText == "No")
                    {
                        udMsg = UPDATE_MESSAGE_NEW.UPDATE_RESUME;
                    }
                }
            }

            String updateXmlLink;
            String updateStateLink;
            // The master XML URL and the state info XML URL are both passed to the update manager
            // together with a freshly built local description of the installed application.
            updateXmlLink = m_pMainApp.GetApplicationMasterXmlUrlPath();
            updateStateLink = m_pMainApp.GetApplicationStateInfoXmlUrlPath();

            UpdateManager objUpdate = new UpdateManager();
            UPDATE_MESSAGE_NEW update = objUpdate.CheckUpdateBasic(m_pMainApp.CreateApplicationLocalXml(), updateXmlLink, updateStateLink);

            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Update Software", true);

            // A plain UPDATE_AVAILABLE is turned into the mode the user picked: AutoUpdate gives
            // UPDATE_FULLY_AUTOMATIC and Notify gives UPDATE_NOTIFY; any other setting leaves
            // UPDATE_AVAILABLE.
            if (update == UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE)
            {
                if (GeneralSettings.CommonSettings.updateState == GeneralSettings.UpdateState.AutoUpdate)
                    update = UPDATE_MESSAGE_NEW.UPDATE_FULLY_AUTOMATIC;

                if (GeneralSettings.CommonSettings.updateState == GeneralSettings.UpdateState.Notify)
                    update = UPDATE_MESSAGE_NEW.UPDATE_NOTIFY;
            }

            // Resume only wins when the server also reports a usable update. Example: marker "No",
            // server UPDATE_AVAILABLE, setting Notify gives UPDATE_NOTIFY, so UPDATE_RESUME is
            // returned; if the server answers anything else, that server answer is returned and
            // the resume state is dropped.
            if (udMsg == UPDATE_MESSAGE_NEW.UPDATE_RESUME)
            {
                if (update == UPDATE_MESSAGE_NEW.UPDATE_FULLY_AUTOMATIC || update == UPDATE_MESSAGE_NEW.UPDATE_NOTIFY)
                    return udMsg;
            }

            return update;
        }

        /// <summary>
        /// Collects installer packages that still need to run, reading
        /// DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP entries from the installer XML.
        /// </summary>
        private bool ReadInstallerPackFilesFromInstallerXMLFile(out ArrayList fileArrayList)
        {
            // The out list is always created, so callers get an empty list rather than null when
            // nothing is found.
            fileArrayList = new ArrayList();

            string nneupdate = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();

            if (File.Exists(nneupdate))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(nneupdate);

                if (doc.DocumentElement != null)
                {
                    XmlNodeList xmlVLNippodeTypes = doc.SelectNodes("DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP");

                    if (xmlVLNippodeTypes != null)
                    {
                        for (int i = 0; i < xmlVLNippodeTypes.Count; i++)
                        {
                            XmlNode node = xmlVLNippodeTypes[i];
                            XmlNode statusNode = node.SelectSingleNode("DRARINIX_STATUS");

                            // A component without a status node counts as not yet installed; only
                            // the exact text "Success" skips it.
                            if (statusNode == null || statusNode.InnerText != "Success")
                            {
                                XmlNode pathNode = node.SelectSingleNode("DRARINIX_PATH");

                                if (pathNode != null)
                                {
                                    string fileName = pathNode.InnerText;

                                    // Paths that no longer exist on disk are skipped silently.
                                    // Example: three components with Success, Failed at an
                                    // existing path, and no status at a missing path give a list
                                    // of one and a true result.
                                    if (File.Exists(fileName))
                                    {
                                        fileArrayList.Add(fileName);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // True means at least one pending package file exists on disk.
            if (fileArrayList.Count > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Reads the document paths listed under DRARINIX_LIST/DRARINIX_DOCUMENTS/DRARINIX_DOC in
        /// the installer XML and returns only those that exist on disk.
        /// </summary>
        private bool ReadDocumentListFromInstallerXMLFile(out string[] files)
        {
            ArrayList fileArrayList = new ArrayList();

            fileArrayList = new ArrayList();

            string nneupdate = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();

            if (File.Exists(nneupdate))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(nneupdate);

                if (doc.DocumentElement != null)
                {
                    XmlNodeList xmlVLNippodeTypes = doc.SelectNodes("DRARINIX_LIST/DRARINIX_DOCUMENTS/DRARINIX_DOC");

                    if (xmlVLNippodeTypes != null)
                    {
                        for (int i = 0; i < xmlVLNippodeTypes.Count; i++)
                        {
                            // Each DRARINIX_DOC node's whole inner text is taken as a file path.
                            string fileName = xmlVLNippodeTypes[i].InnerText;

                            if (File.Exists(fileName))
                            {
                                fileArrayList.Add(fileName);
                            }
                        }
                    }
                }
            }

            // The output array is sized to the number of existing files, so on a missing installer
            // file or no matches the caller receives an empty array together with false.
            files = new string[fileArrayList.Count];

            if (fileArrayList.Count > 0)
            {
                for (int i = 0; i < fileArrayList.Count; i++)
                {
                    files[i] = (string)fileArrayList[i];
                }

                return true;
            }

            return false;
        }
        #region ultratraps tool bar code

        private void ultraTabbedMdiManager1_TabActivated(object sender, MdiTabEventArgs e)
        {
            // In full-screen mode with split tab groups, every tab in a group other than the newly
            // active tab's group has its active feature window turned off, so only the active
            // group shows one.
            if (bFullScreenMode)
            {
                if (ultraTabbedMdiManager1.TabGroups != null && ultraTabbedMdiManager1.TabGroups.Count > 1)
                {
                    // if more than one tabpages and the active tab page is in different tabgroup, manully deactivate
                    // the active features in the other tab pages
                    foreach (MdiTabGroup group in ultraTabbedMdiManager1.TabGroups)
                    {
                        for (int i = 0; i < group.Tabs.Count; i++)
                        {
                            if (group.Tabs[i] != ultraTabbedMdiManager1.ActiveTab && (group.Index != ultraTabbedMdiManager1.ActiveTab.TabGroup.Index))
                            {
                                IFormatDocument doc = group.Tabs[i].Form as IFormatDocument;

                                if (doc != null)
                                    doc.UpdateActiveFeatureWindow(false);
                            }
                        }
                    }
                }
            }

            // Closes the How-do-I combo's dropdown when its Close button is showing, so it does
            // not stay open over the new tab.
            if (HowDoIComboBox.ButtonsRight["Close"].Visible)
                HowDoIComboBox.CloseUp();

            IDocument currentDocument;

            currentDocument = ultraTabbedMdiManager1.ActiveTab.Form as IDocument;

            // Tabs whose form is not an IDocument are ignored entirely, and m_OldDocument keeps
            // pointing at the last real document.
            if (currentDocument == null)
                return;

            ICADDocument caddoc = currentDocument as ICADDocument;

            // Full screen is kept only for CAD documents; activating any other document leaves
            // full-screen mode.
            if (bFullScreenMode)
            {
                if (caddoc == null)
                {
                    ExitFullScreen();
                }
            }

            currentDocument.IsActiveTab = true;

            // The title is refreshed after IsActiveTab is set so it reflects the new document.
            SetTitleText(true);

            IFormatDocument olddoc = m_OldDocument as IFormatDocument;

            // The previous document is marked inactive and its properties are stored before
            // anything of the new document is shown.
            if (m_OldDocument != null)
            {
                m_OldDocument.IsActiveTab = false;
                (m_OldDocument as DocumentBase).StoreDocProperty();
                if (olddoc != null)
                {
                    RemoveRecentToolsToolBar();  

                    // With one tab group only the old document's feature window needs turning off;
                    // with several groups, tabs sharing the active tab's group are turned off
                    // instead.
                    if (ultraTabbedMdiManager1.TabGroups.Count == 1)
                    {
                        olddoc.UpdateActiveFeatureWindow(false);
                    }
                    else
                    {
                        // manully deactivate the features in other tab page if any
                        UpdateActiveFeatureInGroups();
                    }
                }
            }

            IFormatDocument doc1 = currentDocument as IFormatDocument;

            // When a previous document existed, its document-specific toolbars are removed first,
            // either from a Tools ribbon tab if one exists or from the Home tab, and the Home
            // tab's Navigate group is hidden.
            if (m_OldDocument != null)
            {
                if (m_toolbarsManager.Ribbon.Tabs.Exists("Tools"))
                    RemoveToolBarsFromManager();
                else
                    RemoveDocBasedToolsFromHomeTab();

                m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Navigate"].Visible = false;
            }

            if (currentDocument != null)
            {
                // Toolbars are added for the new document's type after the old ones were removed,
                // so the two sets are not shown together.
                AddToolBarsToManager(currentDocument.GetDocumentType());

                if (doc1 != null)
                {
                    if (m_toolbarsManager.Ribbon.Tabs.Exists("Tools"))
                        AddRecentlyusedToolstoToolbarManager(currentDocument.GetDocumentType());

                    // Re-checks the tool button for the feature tool the document had selected, so
                    // the ribbon matches the document's state.
                    if ((doc1 as FormatDocumentBase).FeatureTool != null)
                        ToolbarUtility.SetToolCheckState(m_toolbarsManager, (doc1 as FormatDocumentBase).FeatureTool.Key, true);

                    if (doc1.ActiveFeature != null)
                        doc1.UpdateActiveFeatureWindow(true);

                    doc1.UpdateDocumentTools();
                }
            }

            (currentDocument as DocumentBase).SetDocProperty();

            UpdateMenuItems();
            UpdateWindowMenuItem();
            // Stored last so the next activation can clean up this document's toolbars and feature
            // windows.
            m_OldDocument = currentDocument;

            // Activating a tab while the form is minimized brings the window back.
            if (WindowState == FormWindowState.Minimized)
                RestoreApplication();
        }

        /// <summary>
        /// Turns off the feature window of every tab that shares the active tab's group, except the
        /// active tab; tabs in other groups are left alone.
        /// </summary>
        private void UpdateActiveFeatureInGroups()
        {
            foreach (MdiTabGroup group in ultraTabbedMdiManager1.TabGroups)
            {
                for (int i = 0; i < group.Tabs.Count; i++)
                {
                    if (group.Tabs[i] != ultraTabbedMdiManager1.ActiveTab && (group.Index == ultraTabbedMdiManager1.ActiveTab.TabGroup.Index))
                    {
                        IFormatDocument doc = group.Tabs[i].Form as IFormatDocument;

                        if (doc != null)
                            doc.UpdateActiveFeatureWindow(false);
                    }
                }
            }
        }

        private void Document_OpenMultiFiles(string[] files)
        {
            // The short-circuit means AuthenticateApp_License is called only when the license
            // status check fails; files open only when one of them succeeds.
            if ((m_pMainApp as ApplicationBase).CheckAppLicense_Status() || (this.m_pMainApp as ApplicationBase).AuthenticateApp_License(0))
                OpenMultiFiles(files);
        }

        private void Document_OpenMultiFiles(string[] files, bool isQuickView)
        {
            if ((m_pMainApp as ApplicationBase).CheckAppLicense_Status() || (this.m_pMainApp as ApplicationBase).AuthenticateApp_License(0))
            {
                // A thumbnail default view forces quick view whatever the caller asked for.
                if ((m_pMainApp as ApplicationBase).GetApplicationDefaultView() == DefaultView.Thumbnail)
                    isQuickView = true;

                ArrayList unsupportedFiles = new ArrayList();

                // The error window is shown only when ViewFile returns 0 and reported at least one
                // unsupported file in the list it fills.
                if ((m_pMainApp as ApplicationBase).ViewFile(files, (isQuickView == true), unsupportedFiles) == 0 && unsupportedFiles.Count > 0)
                {
                    string title = "Unsupported File";
                    string errMsg = "Some/All of the files selected are not supported for this operation";

                    GeneralUI.ActivateErrorMsgWnd(null, "File Open", title, errMsg);
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds and shows the modal About window from application data. Example: application name
        /// "Viewer" gives the caption "About Viewer" and a build line of "Build  " followed by the
        /// build date, with two spaces.
        /// </summary>
        private void AboutClick()
        {
            string applicationName = m_pMainApp.GetApplicationName();
            string yearOfImplementation = m_pMainApp.GetApplicationYearofRelease();
            string buildDate = m_pMainApp.GetApplicationBuildDate();
            string iconPath = m_pMainApp.GetApplicationIcon();
            string logoPath = m_pMainApp.GetApplicationLogo();

            string applicationCaption = "About " + applicationName;
            string productInformation = applicationName + "  " + yearOfImplementation;
            string buildInformation = "Build  " + buildDate;

            AboutApplication aboutApp = new AboutApplication();
            aboutApp.Icon = new Icon(iconPath);
            aboutApp.Text = applicationCaption;
            aboutApp.ApplicationVersionInfo = productInformation;
            aboutApp.BuildInfo = buildInformation;
            aboutApp.SetIcon(logoPath);

            ApplicationBase objbase = this.m_pMainApp as ApplicationBase;

            aboutApp.CompanyName = objbase.GetCompanyName();
            aboutApp.CompanyAddress = objbase.GetCompanyAddress();
            aboutApp.SofwareLicensedFromLbl(objbase.GetLicensedFromString());

            // The OpenTK label is shown only when the form's IsOpenTKlblVisible flag is set.
            if (this.IsOpenTKlblVisible)
            {
                aboutApp.MakeOpenTkLblVisible();
            }

            DRARINIXMessageWindow.DynaWindowButtons buttons = new DRARINIXMessageWindow.DynaWindowButtons();
            DRARINIXMessageWindow.DynaWindowIcon icon = new DRARINIXMessageWindow.DynaWindowIcon();
            aboutApp.Display(null, applicationCaption, buttons, icon);

            // Disposed right after Display returns, so the About window is not reused.
            aboutApp.Dispose();
        }

        private void ChangeUpdateMenuItemStatus(string menuName, bool bStatusFlag)
        {
            // The menu item is changed only while a document of type UPDATE is open; otherwise the
            // call does nothing.
            if (m_aDocumentList.Count > 0 && m_aDocumentList.ContainsValue(DOCUMENTTYPE.UPDATE))
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, menuName, bStatusFlag);
        }

        /// <summary>
        /// Double-clicking the tray icon maximizes from minimized or normal and drops a maximized
        /// window back to normal, then brings the form to the front.
        /// </summary>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // Restore normal if minimized.
            if (WindowState == FormWindowState.Minimized)
                this.WindowState = FormWindowState.Maximized;
            else if (WindowState == FormWindowState.Normal)
                this.WindowState = FormWindowState.Maximized;
            else if (WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Normal;
            // Activate the main form.
            this.Activate();
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Enables the first three tray menu items by window state; in each of the three states
            // exactly one of them is disabled.
            switch (WindowState)
            {
                case FormWindowState.Maximized:
                    contextMenuStrip1.Items[0].Enabled = true;
                    contextMenuStrip1.Items[1].Enabled = true;
                    contextMenuStrip1.Items[2].Enabled = false;
                    break;
                case FormWindowState.Minimized:
                    contextMenuStrip1.Items[0].Enabled = true;
                    contextMenuStrip1.Items[1].Enabled = false;
                    contextMenuStrip1.Items[2].Enabled = true;
                    break;
                case FormWindowState.Normal:
                    contextMenuStrip1.Items[0].Enabled = false;
                    contextMenuStrip1.Items[1].Enabled = true;
                    contextMenuStrip1.Items[2].Enabled = true;
                    break;
                default:
                    break;
            }
        }

        private void exitEnSuiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }
        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RestoreApplication();
        }

        private void minimizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MinimizeApplication();
        }

        private void maximizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MaximizeApplication();
        }

        public void RestoreApplication()
        {
            // useWndPosition is set only while minimized and wndMaxPosition remembers that the
            // window was maximized before that, so a window minimized from maximized comes back
            // maximized; the flag is cleared so this happens only once.
            if (useWndPosition && wndMaxPosition)
            {
                useWndPosition = false;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }
        }
        public void MinimizeApplication()
        {
            WindowState = FormWindowState.Minimized;
        }
        public void MaximizeApplication()
        {
            WindowState = FormWindowState.Maximized;
        }
        public void ExitApplication()
        {
            // The application's exit handler is detached from FormClosing before closing, so it
            // does not run for this close.
            if (m_pMainApp.ApplicationExit != null)
                this.FormClosing -= m_pMainApp.ApplicationExit;

            this.Close();
        }
        private void DocumentManagerForm_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing sets useWndPosition but keeps wndMaxPosition, recording which state to
            // restore to. Example: Maximized then Minimized gives wndMaxPosition true and
            // useWndPosition true, so RestoreApplication maximizes.
            switch (WindowState)
            {
                case FormWindowState.Maximized:
                    wndMaxPosition = true;
                    useWndPosition = false;
                    break;
                case FormWindowState.Normal:
                    wndMaxPosition = false;
                    useWndPosition = false;
                    break;
                case FormWindowState.Minimized:
                    useWndPosition = true;
                    break;
                default:
                    break;
            }
        }


        private void UpdateWindowMenuItem()
        {
            // Can be reached before the tab manager exists; in that case the tool states are left
            // unchanged.
            if (ultraTabbedMdiManager1 == null)
                return;

            bool enableNewTabGroupHorizontal = false;
            bool enableNewTabGroupVertical = false;
            bool enableMoveToPreviousGroup = false;
            bool enableMoveToNextGroup = false;
            bool enableCurrentTabCloseCommand = false;
            bool enableCloseAllButThis = false;


            // With no tab groups, meaning no open documents, every tab command is disabled and the
            // method returns early.
            if (ultraTabbedMdiManager1.TabGroups.Count == 0)
            {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Close", enableCurrentTabCloseCommand);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "New Horizontal Tab Group", enableNewTabGroupHorizontal);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "New Vertical Tab Group", enableNewTabGroupVertical);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Move to Previous Tab Group", enableMoveToPreviousGroup);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Move to Next Tab Group", enableMoveToNextGroup);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Switch Windows", enableCurrentTabCloseCommand);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Close All But This", enableCloseAllButThis);
                return;
            }

            if (this.ultraTabbedMdiManager1.ActiveTab != null)
            {
                MdiTab tab = this.ultraTabbedMdiManager1.ActiveTab;
                MdiTabGroup tabGroup = tab.TabGroup;

                // Neighbours are found in leaf order across the whole group tree, not just among
                // siblings; either may be null at the ends.
                MdiTabGroup previousTabGroup = GetLeafTabGroup(tabGroup, true);
                MdiTabGroup nextTabGroup = GetLeafTabGroup(tabGroup, false);

                enableNewTabGroupHorizontal = this.CanCreateHorizontalGroup;
                enableNewTabGroupVertical = this.CanCreateVerticalGroup;
                enableCurrentTabCloseCommand = tab.SettingsResolved.AllowClose;
                enableMoveToPreviousGroup = previousTabGroup != null;
                enableMoveToNextGroup = nextTabGroup != null;

                // A group with one tab can be closed but not split, since splitting would leave an
                // empty group; a count of zero disables splitting and closing.
                switch (tabGroup.Tabs.Count)
                {
                    case 0:
                        enableNewTabGroupHorizontal = enableNewTabGroupVertical = enableCurrentTabCloseCommand = false;
                        break;
                    case 1:
                        enableCurrentTabCloseCommand = true;
                        enableNewTabGroupHorizontal = enableNewTabGroupVertical = false;
                        break;
                }

                // Tabs that cannot be dragged across groups can neither move to another group nor
                // start a new one.
                if (tab.SettingsResolved.AllowDrag != MdiTabDragStyle.WithinAndAcrossTabGroups)
                    enableMoveToNextGroup = enableMoveToPreviousGroup = enableNewTabGroupVertical = enableNewTabGroupHorizontal = false;

                // Disable the move to tab group commands if the target 
                // tab group does not allow drag and drop between groups.
                // 
                if (enableMoveToPreviousGroup && !previousTabGroup.SettingsResolved.AllowDrop)
                    enableMoveToPreviousGroup = false;

                if (enableMoveToNextGroup && !nextTabGroup.SettingsResolved.AllowDrop)
                    enableMoveToNextGroup = false;

            }
            // Close All But This is enabled only when a new group could be created, which after
            // the checks above needs a group holding more than one tab.
            if (enableNewTabGroupHorizontal || enableNewTabGroupVertical)
                enableCloseAllButThis = true;

            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Close", enableCurrentTabCloseCommand);
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "New Horizontal Tab Group", enableNewTabGroupHorizontal);
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "New Vertical Tab Group", enableNewTabGroupVertical);
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Move to Previous Tab Group", enableMoveToPreviousGroup);
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Move to Next Tab Group", enableMoveToNextGroup);
            // Switch Windows shares the Close command's state.
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Switch Windows", enableCurrentTabCloseCommand);
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Close All But This", enableCloseAllButThis);

        }

        /// <summary>
        /// Gets a value indicating whether a horizontal group can be created.
        /// </summary>
        internal bool CanCreateHorizontalGroup
        {
            get
            {
                // A horizontal group needs the manager to allow new groups and horizontal groups,
                // plus one of: nesting allowed, the manager already horizontal, or only one group
                // so far.
                return ultraTabbedMdiManager1.CanCreateNewGroup
                    && ultraTabbedMdiManager1.AllowHorizontalTabGroups
                    && (ultraTabbedMdiManager1.AllowNestedTabGroupsResolved
                        || ultraTabbedMdiManager1.Orientation == System.Windows.Forms.Orientation.Horizontal
                        || ultraTabbedMdiManager1.TabGroups.Count == 1);
            }
        }

        /// <summary>
        /// Gets a value indicating whether a vertical group can be created.
        /// </summary>
        internal bool CanCreateVerticalGroup
        {
            get
            {
                // Same rule as CanCreateHorizontalGroup, with vertical in place of horizontal.
                return ultraTabbedMdiManager1.CanCreateNewGroup
                    && ultraTabbedMdiManager1.AllowVerticalTabGroups
                    && (ultraTabbedMdiManager1.AllowNestedTabGroupsResolved
                        || ultraTabbedMdiManager1.Orientation == System.Windows.Forms.Orientation.Vertical
                        || ultraTabbedMdiManager1.TabGroups.Count == 1);
            }
        }

        /// <summary>
        /// Returns the collection that holds the group: its parent group's children, or the
        /// manager's top-level groups for a root group; null if it has neither.
        /// </summary>
        private static MdiTabGroupsCollection ParentCollection(MdiTabGroup startTabGroup)
        {
            if (startTabGroup.Parent != null)
                return startTabGroup.Parent.TabGroups;

            if (startTabGroup.Manager != null)
                return startTabGroup.Manager.TabGroups;

            return null;
        }

        private static MdiTabGroup GetLeafTabGroup(MdiTabGroup startTabGroup, bool previous)
        {
            // Moving forward from a group that has child groups goes into its first leaf; moving
            // back, or from a leaf, looks at siblings through the helper.
            if (!previous && startTabGroup.HasTabGroups)
                return GetFirstLeafTabGroup(startTabGroup.TabGroups);

            return GetLeafTabGroupHelper(startTabGroup, previous);
        }

        private static MdiTabGroup GetLeafTabGroupHelper(MdiTabGroup startTabGroup, bool previous)
        {
            // Get the parent's tab group collection for this tab group.
            MdiTabGroupsCollection parentCollection = ParentCollection(startTabGroup);

            // Steps one index backward or forward among the group's siblings.
            int seekDirection = previous ? -1 : 1;

            int tabGroupsToCheck = startTabGroup.Index + seekDirection;

            // When the sibling is itself split, the nearest leaf inside it is taken: its last leaf
            // going back, its first leaf going forward.
            if (tabGroupsToCheck >= 0 && tabGroupsToCheck < parentCollection.Count)
            {
                MdiTabGroup tabGroup = parentCollection[tabGroupsToCheck];

                if (!tabGroup.HasTabGroups)
                    return tabGroup;

                if (previous)
                    return GetLastLeafTabGroup(tabGroup.TabGroups);

                return GetFirstLeafTabGroup(tabGroup.TabGroups);
            }
            else if (startTabGroup.Parent != null)
            {
                // Past either end of the siblings the search climbs to the parent and steps from
                // there. Example: top-level groups A and B, with B split into B1 and B2: from B2
                // forward, index 2 is out of range, B at index 1 steps to 2, also out of range,
                // and B has no parent, so null.
                return GetLeafTabGroupHelper(startTabGroup.Parent, previous);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first leaf descendant in the hierarchy of tab groups.
        /// </summary>
        /// <param name="tabGroups">Starting collection to look for descendants in.</param>
        internal static MdiTabGroup GetFirstLeafTabGroup(MdiTabGroupsCollection tabGroups)
        {
            // An empty collection yields null; otherwise the search follows the first child down
            // until a group with no child groups is reached.
            if (tabGroups.Count == 0)
                return null;

            MdiTabGroup tabGroup = tabGroups[0];

            if (tabGroup.HasTabGroups)
                return GetFirstLeafTabGroup(tabGroup.TabGroups);

            return tabGroup;
        }

        /// <summary>
        /// Returns the last leaf descendant in the hierarchy of tab groups.
        /// </summary>
        /// <param name="tabGroups">Starting collection to look for descendants in.</param>
        internal static MdiTabGroup GetLastLeafTabGroup(MdiTabGroupsCollection tabGroups)
        {
            // An empty collection yields null; otherwise the search follows the last child down
            // until a group with no child groups is reached.
            if (tabGroups.Count == 0)
                return null;

            MdiTabGroup tabGroup = tabGroups[tabGroups.Count - 1];

            if (tabGroup.HasTabGroups)
                return GetLastLeafTabGroup(tabGroup.TabGroups);

            return tabGroup;
        }
        #endregion Private Members

        private void ultraTabbedMdiManager1_InitializeContextMenu(object sender, MdiTabContextMenuEventArgs e)
        {
            // Cancels the tab manager's own context menu; the toolbars manager's Window popup is
            // shown instead.
            e.Cancel = true;

            IFormatDocument formatDocument = ultraTabbedMdiManager1.ActiveTab.Form as IFormatDocument;
           
            m_toolbarsManager.Tools["Open file location"].SharedProps.Visible = false;            
           
            // Open file location is shown only for a format document that is not in review state
            // and whose source file exists on disk.
            if (formatDocument != null && formatDocument.DocumentState != DOCUMENTSTATE.REVIEWFILE
                && (formatDocument.SourceFileName != null) && File.Exists(formatDocument.SourceFileName))
            {
                m_toolbarsManager.Tools["Open file location"].SharedProps.Visible = true;
            }

            // Disabled tab forms get no menu at all.
            if (e.Tab != null && e.Tab.IsFormEnabled)
            {

                ToolBase fl = null;

                string mdiWindoList = "Window";
                string filelistTool = "MDIWindowListTool1";

                if (m_toolbarsManager != null && m_toolbarsManager.Tools.Exists(filelistTool))
                {
                    fl = m_toolbarsManager.Tools[filelistTool];
                }
                // The MDI window list tool is hidden while the Window popup is shown and made
                // visible again after ShowPopup returns, so the popup appears without the list of
                // open windows.
                if (fl != null)
                {
                    fl.SharedProps.Visible = false;
                }


                if (m_toolbarsManager != null && m_toolbarsManager.Tools.Exists(mdiWindoList))
                {
                    // Tool states are refreshed just before the popup appears, so its commands
                    // match the current tab groups.
                    UpdateWindowMenuItem();

                    if (m_toolbarsManager.Tools[mdiWindoList] is PopupMenuTool)
                    {
                        m_toolbarsManager.ShowPopup(mdiWindoList);
                    }
                }
                if (fl != null)
                {
                    fl.SharedProps.Visible = true;
                }
            }
        }

        private void ultraTabbedMdiManager1_TabSelecting(object sender, CancelableMdiTabEventArgs e)
        {
            // Tabs whose form is disabled cannot be selected.
            if (e.Tab != null && !e.Tab.IsFormEnabled)
                e.Cancel = true;
        }
    }
}
