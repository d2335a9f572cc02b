/*
 * Runs the main document window's startup, shutdown and input handling. Load checks for a running
 * installer process and an installer XML file, then either hands off to the installer, opens the
 * documents it lists, exits for a pending install, or cleans up leftover update files. It then
 * sets up icons, panes and licence checks, and starts a background update check whose completion
 * handler shows an update wizard. Closing works with RemoveClosingMethodEvents through the shared
 * document list, detaching and reattaching each document's closing handler. F11 and Escape toggle
 * full screen, which saves the window's state in one FullScreenParams field and restores it on
 * exit.
 */
using System;
using System.IO;
using System.Xml;
using System.Threading;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using Microsoft.Win32;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;

using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using static DRARINIX.DocumentManager.UpdateDocument;


namespace DRARINIX.DocumentManager
{
    internal partial class DocumentManagerForm : System.Windows.Forms.Form
    {
        #region Offline Maintenance Messaging Changes
        /// <summary>
        /// Under Mono a managed program runs as mono: the installer is found by the program its
        /// command line names.
        /// </summary>
        private static bool IsInstallerRunningUnderMono(string installerPath)
        {
            // Each process has a numbered directory under /proc whose cmdline file holds its
            // arguments separated by NUL characters. The caller checks that /proc exists first,
            // because GetDirectories throws if it is missing.
            foreach (string procDir in Directory.GetDirectories("/proc"))
            {
                // A process can exit between the directory listing and the read, or its cmdline
                // can be unreadable. Any such failure only skips that entry.
                try
                {
                    // For example, "mono-sgen\0/app/X.exe\0" splits into "mono-sgen", "/app/X.exe"
                    // and "". The first name starts with "mono", and the second must equal
                    // installerPath exactly for a match, so runtime options placed before the
                    // program path make that process not count.
                    string[] args = File.ReadAllText(Path.Combine(procDir, "cmdline")).Split('\0');
                    if (args.Length > 1 && Path.GetFileName(args[0]).StartsWith("mono") && args[1] == installerPath)
                        return true;
                }
                catch (Exception) { }
            }
            // Reached only when no process in the scan matched.
            return false;
        }

        /// <summary>
        /// The steps run in a fixed order, and several early returns skip everything after them:
        /// handing off to the installer, an XML file without a root, and the forced exit for
        /// pending install packs. When any of these happen, the splash window is not closed here
        /// and no panes, icon or update check are set up.
        /// </summary>
        private void DocumentManager_Load(object sender, EventArgs e)
        {
            // The saved position is restored once the theme, title and settings have been applied and the form has
            // scaled itself to its font (OnLoad, before this handler), which would scale the saved size again.
            LoadPosition();
            // Every later appBase call assumes m_pMainApp is an ApplicationBase; otherwise appBase
            // is null and the first use throws.
            ApplicationBase appBase = m_pMainApp as ApplicationBase;
            // No splash window is shown when the component installer launched the application.
            if (m_pMainApp.AppInvokationMethod != APPLICATIONINVOCATION.APPFROMCOMPONENTINSTALLER)
                appBase.ShowSplashWindow();

            LoadUIComponents();

            // Once the UI components are loaded, the invocation mode is switched to direct launch,
            // so later reads of AppInvokationMethod see a normal launch. The separate
            // bIsAppFromCompInstallCmdLine flag checked near the end of Load is not changed by
            // this.
            if (m_pMainApp.AppInvokationMethod == APPLICATIONINVOCATION.APPFROMCOMPONENTINSTALLER)
                appBase.SetApplicationMode = APPLICATIONINVOCATION.APPFROMDIRECTLAUNCH;

            UpdateSessionLicenseTypeTools();
            
            // The installer XML path is read once and used by both the installer branch and the
            // normal-launch branch below.
            string strInstallerXmlFile = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();
            // GetProcessesByName takes the name without the ".exe" extension and returns an empty
            // array when nothing matches.
            Process[] oProcess = Process.GetProcessesByName("WelvoZo");
            bool bCheckProcessInCadCam = false;
            foreach(Process p in oProcess)
            {
                // Only a WelvoZo process whose executable sits in this application's
                // startup folder counts. Installer processes belonging to other installations are
                // ignored.
                try
                {
                    // Reading MainModule can throw for processes the application may not inspect,
                    // such as those of other users or of a different bitness. Those processes are
                    // simply not counted.
                    if (System.IO.Path.GetDirectoryName(p.MainModule.FileName) == System.Windows.Forms.Application.StartupPath)
                        bCheckProcessInCadCam = true;
                }
                catch (System.Exception) { }
            }
            // Under Mono the installer runs as a mono process, so the name lookup finds nothing.
            // Only in that case, and only where /proc exists, the command-line scan decides
            // instead.
            if (oProcess.Length == 0 && Directory.Exists("/proc"))
                bCheckProcessInCadCam = IsInstallerRunningUnderMono(Path.Combine(System.Windows.Forms.Application.StartupPath, "WelvoZo.exe"));

            // Install when WelvoZo exists
            if (bCheckProcessInCadCam)
            {
                string strURL = null;
                try
                {
                    // If a WelvoZo process is running from this application's own folder,
                    // the installer endpoint is asked first. A true result ends Load at once, so
                    // nothing below runs: no licence check, no panes and no update check.
                    strURL = "tcp://localhost:8678/CCEFWInstaller";
                    if (CloseWelvoZoOrApplication(strURL))
                        return;
                }
                catch
                {
                    // The second endpoint is tried only when the first call throws. If the first
                    // call returns false, no second attempt is made. Any failure of the second
                    // call is swallowed, and Load goes on to the XML handling below.
                    try
                    {                     
                        strURL = "tcp://localhost:8678/CADCAM-E";
                        if (CloseWelvoZoOrApplication(strURL))
                            return;
                    }
                    catch (System.Exception) { }
                }

                // Auto-update xml parsing
                if (File.Exists(strInstallerXmlFile))
                {
                    // Documents are opened only when the list could be read and is not null.
                    string[] saFilesToOpen = null;
                    if (ReadDocumentListFromInstallerXMLFile(out saFilesToOpen))
                    {
                        if (saFilesToOpen != null)
                        {
                            // Auto-update + Open documents
                            Document_OpenMultiFiles(saFilesToOpen);
                            saFilesToOpen = null;
                        }
                    }
                    // The installer XML file is deleted whether or not any documents were read, so
                    // its list is acted on only once. This delete is not wrapped in a try block,
                    // so an error here leaves Load.
                    File.Delete(strInstallerXmlFile);

                    //Show highlights only for newly installed versions
                    GeneralSettings.CommonSettings.ShowUpdateHighlights = true;
                }
            }
            // App launched normally (eg: from START menu or Desktop shortcut)
            else
            {
                // Is there any news installation commands tio be executed after a newer version is auto installed
                if (File.Exists(strInstallerXmlFile))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, the loader does not fetch any DTD or external entity that
                    // the installer file refers to.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(strInstallerXmlFile);
                    XmlElement rootNode = xmlDoc.DocumentElement;
                    // A missing root element ends Load here, before any of the remaining setup.
                    if (rootNode == null)
                        return;

                    XmlNode installProceedNode = rootNode.SelectSingleNode("DRARINIX_InstallProceed");
                    if (installProceedNode != null)
                    {
                        // The text must be exactly "Yes", compared case-sensitively. The count is
                        // read only when it is, because && stops early. A count of "1" continues
                        // to the pack check, while "2" takes neither path, so the XML file is left
                        // on disk for the next start. A missing count node makes the conversion
                        // throw.
                        if (installProceedNode.InnerText == "Yes" &&
                            System.Convert.ToInt32(xmlDoc.SelectSingleNode("DRARINIX_LIST/DRARINIX_InstallationCount").InnerText) <= 1)
                        {
                            ArrayList saPackNames = null;
                            // When the file names any install packs, the application closes the
                            // splash and exits before showing any UI, and the XML file is kept.
                            // Otherwise the file is removed so this check does not repeat.
                            if (ReadInstallerPackFilesFromInstallerXMLFile(out saPackNames) && saPackNames.Count > 0)
                            {
                                // Close the app now
                                (m_pMainApp as ApplicationBase).CloseSplashWindow();
                                m_pMainApp.ForceExit();
                                return;
                            }
                            else
                            {
                                try
                                {
                                    File.Delete(strInstallerXmlFile);
                                }
                                catch (System.Exception) { }
                            }
                        }
                    }
                    else
                    {                       
                        // Without an InstallProceed node, the XML file and every file directly
                        // inside the Update folder under the startup path are deleted; subfolders
                        // are left alone. Each file's deletion fails on its own without stopping
                        // the others. A failure to delete the XML file itself skips the folder
                        // cleanup, because the outer catch ends the whole block.
                        try
                        {
                            File.Delete(strInstallerXmlFile);

                            string strBackUpPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Update");
                            if (System.IO.Directory.Exists(strBackUpPath))
                            {
                                string[] strInstallPackFileFullPathNames = System.IO.Directory.GetFiles(strBackUpPath, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                                if (strInstallPackFileFullPathNames.Length > 0)
                                {
                                    for (int i = 0; i < strInstallPackFileFullPathNames.Length; i++)
                                    {
                                        try
                                        {
                                            if (File.Exists(strInstallPackFileFullPathNames[i]))
                                                File.Delete(strInstallPackFileFullPathNames[i]);
                                        }
                                        catch (System.Exception) { }
                                    }
                                }
                            }
                        }
                        catch (System.Exception)
                        { }
                    }
                }
            }

            // This runs on every path that reaches this point, whether or not the installer branch
            // ran.
            SetStartUpImage();// Show userdefined start up image

            // Only local licences are checked here. The notification thread starts only when the
            // licence status check passes and the build is not a demo.
            if (appBase.GetApplicationLicensing() == GeneralSettings.LicenseType.LOCAL)
            {
                if (ApplicationBase.GetLicenseCheckObject() != null)
                {
                    ApplicationBase.GetLicenseCheckObject().CheckLocalLicense();
                    if (ApplicationBase.GetLicenseCheckObject().CheckLicenseStatus() && !IsDemoVersion())
                    {
                        //Start thread for license notitfication
                        Thread msgThread = new Thread(new ThreadStart(LicenseNotification));
                        // As a background thread, it does not keep the process alive when the main
                        // form closes.
                        msgThread.IsBackground = true;
                        msgThread.Start();
                    }
                }
            }

            // Set Application Icon
            string strAppIconFile = appBase.GetApplicationIcon();
            // The icon is applied only when a path is given and the file exists. The same Icon
            // object is used for the form and for the tray icon.
            if ( strAppIconFile != null && File.Exists(strAppIconFile))
            {
				try
				{
					System.Drawing.Icon iT = new Icon(strAppIconFile);
					this.Icon = iT;
					notifyIcon1.Icon = iT;
					notifyIcon1.Text = m_pMainApp.GetApplicationName();

					// The double-click handler is attached only when the main application supplies
					// one.
					if (m_pMainApp.NotifyAppOnDoubleClick != null)
						notifyIcon1.DoubleClick += new EventHandler(m_pMainApp.NotifyAppOnDoubleClick);
				}
				catch
				{
					// Any failure while loading the icon or hooking the tray icon replaces the
					// original error with a generic exception, which propagates out of Load.
					throw(new System.Exception("The application icon is not set"));
				}
            }
            strAppIconFile = null;

            // Obtain the stream image for appplication menu button
            string strAppMenuButtonImage = appBase.GetApplicationMenuButtonImage();
            if (strAppMenuButtonImage != null)
                File.Exists(strAppMenuButtonImage);

			strAppMenuButtonImage = null;

            // The explorer, organizer and start page are each shown only when the application
            // enables them. The start page also needs the user's ShowStartUpPage setting.
            if (appBase.GetShowExplorerStatus())
                ShowFileExplorer();

            if (appBase.GetShowOrganizerStatus())
                ShowFileOrganizer();

            if (appBase.GetShowStartPageStatus())
            {
                if(GeneralSettings.CommonSettings.ShowStartUpPage)
                    ShowStartupDocumentPage();
            }

            // The form is brought to the front before the advertisement pane and search tool are
            // added.
            this.Activate();

            if (appBase.GetShowAdvertisementStatus())
                ShowAdvertisement();

            // The search tool container is looked up by its key in the ribbon's tools collection
            // and only made visible here. Its presence depends on the application's setting.
            if (appBase.GetShowSearchToolStatus())
                ((m_toolbarsManager.Tools as ToolsCollectionBase)[ "searchToolsContainer" ] as ToolBase).SharedProps.Visible = true;

            // This enables the DragEnter and DragDrop handlers below to receive dropped files.
            this.AllowDrop = true;

            // On the normal path, the splash window closes only here, after all panes are in
            // place.
            appBase.CloseSplashWindow();
            
            // Check Application License Status
            if ((m_pMainApp as ApplicationBase).bIsAppFromCompInstallCmdLine == false)
            { 
                // Floating and corporate licences are verified only when the application was not
                // started from the component installer command line. A failed status check
                // triggers authentication; a passed one sets which menus are enabled for the
                // session's licence type.
                if (appBase.GetApplicationLicensing() == GeneralSettings.LicenseType.FLOAT || appBase.GetApplicationLicensing() == GeneralSettings.LicenseType.CORPORATE_LEVEL)
                {
                    if (!appBase.CheckAppLicense_Status())
                        appBase.AuthenticateApp_License(0);
                    else
                        appBase.SetSessionLicenseTypeTools(); // Enabling & Disabling the menus depends on license type(Netwrok SAM or Node Lock).
                }
            }

            // The application's own UI is added after the floating and corporate licence check but
            // before the licence-less check.
            m_pMainApp.AddApplicationUI();

            // Licence-less applications are checked regardless of how they were launched.
            if(appBase.GetApplicationLicensing() == GeneralSettings.LicenseType.LICENSE_LESS)
            {
                if (!appBase.CheckAppLicense_Status())
                    appBase.AuthenticateApp_License(0);
            }

            // The OS notification and the update check are skipped when the component installer
            // command line started the application.
            if ((m_pMainApp as ApplicationBase).bIsAppFromCompInstallCmdLine == false)
            {
                if (GeneralSettings.CommonSettings.ShowOSNotification)
                    UnsupportedOSNotification();

                // The worker is not stored in a field. The completion handler receives it through
                // sender, then unhooks and disposes it. Because the worker is started on the UI
                // thread, RunWorkerCompleted runs back on that thread, so the handler can show the
                // wizard modally.
                BackgroundWorker AutoUpdateWorkerThread = new BackgroundWorker();
                AutoUpdateWorkerThread.DoWork += new DoWorkEventHandler(AutoUpdateWorkerThread_DoWork);
                AutoUpdateWorkerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(AutoUpdateWorkerThread_RunWorkerCompleted);
                AutoUpdateWorkerThread.WorkerSupportsCancellation = true;
                AutoUpdateWorkerThread.RunWorkerAsync();
            }


            // A full collection is forced, and Load blocks until pending finalizers have run
            // before returning.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }
        #endregion

        private void LoadUIComponents()
        {
            UltraTabControl oTabControl = new UltraTabControl();
            
            UltraGrid oGrid = new UltraGrid();
        }
        #region Variables
        /// <summary>
        /// This is a snapshot of the window's appearance taken by EnterFullScreen and written back
        /// by ExitFullScreen. It is a struct held in the fullScreenObj field, so the fields are set
        /// directly on that field and no copy is involved.
        /// </summary>
        struct FullScreenParams
        {
            public Rectangle boundsRect;
            public FormWindowState PrevWndState;
            public Point Loc;
            public FormBorderStyle borderStyle;
            public TabStyle tabStyle;
        }
        #endregion Variables

        #region  Class Private Implimentation
        /// <summary>
        /// Detaches the FormClosing handler of each open document, skipping null keys. Removal
        /// works with a new delegate because delegates compare equal by target and method. Each
        /// document key must be a Form, or the cast throws. DocumentManagerForm_FormClosing
        /// reattaches the handlers if closing is then cancelled.
        /// </summary>
        private void RemoveClosingMethodEvents()
        {
            foreach (KeyValuePair<IDocument, short> pair in m_aDocumentList)
            {
                if (pair.Key == null)
                    continue;
 
                IDocument doc = ((IDocument)((System.Object)((Form)pair.Key)));
                ((System.Windows.Forms.Form)doc).FormClosing -= new System.Windows.Forms.FormClosingEventHandler(doc.FormClosingMethod);
            }
        }

        /// <summary>
        /// Event to call when this form was to be closed.
        /// Reattaches the documents' closing handlers when closing was cancelled and saves the position of this form.
        /// </summary>
        internal void DocumentManagerForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Reattaching only when Cancel is already true relies on RemoveClosingMethodEvents
            // having run beforehand. Without that, each document's handler would be attached twice
            // and would run twice on the next close.
            if (e.Cancel == true)
            {
                foreach (KeyValuePair<IDocument, short> pair in m_aDocumentList)
                {
                    if (pair.Key == null)
                        continue;

                    IDocument doc = (pair.Key as IDocument);
                    ((System.Windows.Forms.Form)doc).FormClosing += new System.Windows.Forms.FormClosingEventHandler(doc.FormClosingMethod);
                }
            }

            // The position is saved whether or not closing was cancelled.
            SavePosition();           
        }

        /// <summary>
        /// Writing CAD File's ViewStructure,TranStructure & Featurestructure count data to EnSuite
        /// WriteCADFileCountInfoToDataBase() should be called once only.
        /// </summary>
        private void WriteCADFileCountInfoToDataBase()
        {
            // Each of the three structures is encoded only when its count is above zero. Its bytes
            // become two uppercase hex digits per byte, so bytes 0x0A and 0xFF give "0AFF", a
            // string twice the byte count in length. One call sends all three strings, with empty
            // strings for any structure left out. Every exception is swallowed, so a failure
            // before the send means nothing is sent.
            string sViewStructData = "";
            string sTransStructData = "";
            string sFeatureStructData = "";
            string SystemInformation = "";

            try
            {
                // The system information is read first and sent along with whichever structure
                // strings are non-empty.
                SystemInformation = m_pCADFileFormat.GetSystemInformation();
                //ViewStructure
                if (m_pCADFileFormat.GetCADStructureViewFileCnt() > 0)
                {
                    byte[] bArr = m_pCADFileFormat.ConvertCADFileStructToByteArray(m_pCADFileFormat.getCADViewStructObject());
                    foreach (byte b in bArr)
                    {
                        sViewStructData += b.ToString("X2");
                    }
                }

                //TransStructure 
                if (m_pCADFileFormat.GetCADStructureTransFileCnt() > 0)
                {
                    byte[] bArr = m_pCADFileFormat.ConvertCADFileStructToByteArray(m_pCADFileFormat.getCADTransStructObject());
                    foreach (byte b in bArr)
                    {
                        sTransStructData += b.ToString("X2");
                    }
                }

                //FeatureStructure 
                if (m_pCADFileFormat.GetCADFeatSelCnt() > 0)
                {
                    byte[] bArr = m_pCADFileFormat.ConvertCADFileStructToByteArray(m_pCADFileFormat.getCADFeatStruObject());
                    foreach (byte b in bArr)
                    {
                        sFeatureStructData += b.ToString("X2");
                    }
                }

                // Nothing is sent when all three counts were zero.
                if (sViewStructData.Length > 0 || sTransStructData.Length > 0 || sFeatureStructData.Length > 0)
                {
                    SetCADFileCntInfoToWebServices(sViewStructData, sTransStructData, sFeatureStructData, SystemInformation); 
                }
            }
            catch
            { }
        }

        /// <summary>
        /// event to call when files are dropped on this form.
        /// </summary>
        private void DocumentManagerForm_DragDrop(object sender, DragEventArgs e)
        {
            // When the dropped data holds no file list, GetData returns null, and the resulting
            // exception is swallowed by the catch below, so the drop does nothing.
            try
            {
                string[] saFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (saFiles.Length == 0)
                    return;
                
                // A licence-less application accepts only a single dropped file. Dropping three
                // files shows the restriction dialog and opens none of them, while dropping one
                // opens it.
                if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.LICENSE_LESS && saFiles.Length > 1)
                {
                    string appName = (m_pMainApp as ApplicationBase).GetApplicationName();
                    DRARINIX.EnSuiteUIUtility.DRARINIXLabsRestrictSaveAsDialog frm = new DRARINIX.EnSuiteUIUtility.DRARINIXLabsRestrictSaveAsDialog(DRARINIX.EnSuiteUIUtility.LabS_APP_INFO_MSG_TYPE.APP_MULTIPLE_OPEN_FILE);
                    frm.Text = appName;
                    frm.ShowDialog((System.Windows.Forms.IWin32Window)this);
                    return;
                }
                OpenMultiFiles(saFiles);                                              
            }
            catch { }
        }

        private void OpenMultiFiles(string[] files)
        {
            // Dropped files use the two-argument overload with false, unlike the one-argument call
            // Load makes for installer-listed documents.
            Document_OpenMultiFiles(files, false); 
        }
        /// <summary>
        /// event to call when drag enter on this form.
        /// </summary>
        private void DocumentManagerForm_DragEnter(object sender, DragEventArgs e)
        {
            // CanFocus is false while the form is disabled or hidden, for example behind a modal
            // dialog, so drops are refused then.
            if (!this.CanFocus)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // For data other than a file list, Effect stays at its default and the drop is not
            // accepted.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
            {
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// event to call when an MDI child form is activated.
        /// </summary>
        private void DocumentManagerForm_MdiChildActivate(object sender, System.EventArgs e)
        {
            //Here ,If application had only Templates files ( Template files: sending Save to EnSuite command) then 
            //update MenuItemstools for Template Files.
            if (m_aDocumentList.Count == 0)
            {
                // The menus are refreshed here only when no document is registered in the list;
                // otherwise this handler does nothing.
                UpdateMenuItems();
            }
        }

        private void DocumentManagerForm_Resize(object sender, EventArgs e)
        {
            // While working offline, every resize hides the login controls and the licence panel,
            // and returns before the advertisement pane is sized.
            if(m_pMainApp.GetWorkOfflineStatus())
            {
                LoginToolStripMenuItem.Visible = false;
                LogoffToolStripMenuItem.Visible = false;
                mLicensePanel.Visible = false;
                toolSeparator.Visible = false;
                return;
            }

            // The advertisement's grandparent must be a WindowDockingArea; its width is reset to
            // 230 on every resize.
            if(m_Advertisement != null)
                ((((m_Advertisement.Parent.Parent as WindowDockingArea)) as System.Windows.Forms.Control)).Size = new Size(230,-1);
        }


        /// <summary>
        /// returns whether the document application is in full screen mode.
        /// </summary>
        public bool IsFullScreenMode
        {
            get 
            {
                // This is set only by EnterFullScreen and ExitFullScreen.
                return bFullScreenMode; 
            }
        }

        /// <summary>
        /// event to call when the application's key is pressed.
        /// </summary>       
        private void DocumentManagerForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Full screen is left first. The help URL then comes from the active document's
            // feature tool, whose ribbon tool Tag must hold a boxed int profile key. If that gives
            // nothing, it comes from the first entry in the application's document XML whose type
            // matches the document. With no active document, the URL stays null when passed to
            // ShowHelpDocument.
            if (e.KeyCode == Keys.F1)
            {
                if (bFullScreenMode)
                    ExitFullScreen();

                ApplicationBase app = m_pMainApp as ApplicationBase;
                string strURL = null;

                IDocument activeDocument = GetActiveDocument();
                if (activeDocument != null)
                {
                    //One possibility is F1 is pressed when Feature tool is maximized.
                    if (activeDocument is FormatDocumentBase)
                    {
                        ToolBase featureTool = (activeDocument as FormatDocumentBase).FeatureTool;

                        if (featureTool != null)
                        {
                            int iAppProfileDataKey = ((int)(m_toolbarsManager.Tools[featureTool.Key].Tag));
                            strURL = DRARINIX.EnSuiteUIUtility.AppProfiles.GetAppProfileObj().GetHelpUrl(iAppProfileDataKey);
                        }
                    }

                    // Fall back to format based getting help url
                    if (String.IsNullOrEmpty(strURL))
                    {
                        short eDocType = activeDocument.GetDocumentType();
                        XmlNodeList oList = app.LoadAndObtainNodeDocument();                        
                        foreach (XmlNode oNode in oList)
                        {
                            cXmlNode oXmlNode = new cXmlNode(oNode);
                            if (oXmlNode.DocType == eDocType)
                            {
                                strURL = oXmlNode.HelpUrl;
                                break;
                            }
                        }
                    }
                }

                app.ShowHelpDocument(strURL);
            }

            // F11 acts only when the active document is a CAD document. GL refresh is paused on
            // every open CAD document while the window changes mode, and resumed afterwards.
            // Handled is set only on this path.
            if (e.KeyCode == Keys.F11)
            {
                IDocument activeDocument = GetActiveDocument();
                if (activeDocument == null)
                    return;

                if (!(activeDocument is ICADDocument))
                    return;

                if (!bFullScreenMode)
                {
                    List<ICADDocument> oGLCADDocList = GetOpenedCADDocuments();
                    foreach (ICADDocument oGLCADDoc in oGLCADDocList)
                        oGLCADDoc.StopGLRefresh(true);

                    EnterFullScreen();

                    foreach (ICADDocument oGLCADDoc in oGLCADDocList)
                        oGLCADDoc.StopGLRefresh(false);
                }
                else
                {
                    List<ICADDocument> oGLCADDocList = GetOpenedCADDocuments();
                    foreach (ICADDocument oGLCADDoc in oGLCADDocList)
                        oGLCADDoc.StopGLRefresh(true);

                    ExitFullScreen();

                    foreach (ICADDocument oGLCADDoc in oGLCADDocList)
                        oGLCADDoc.StopGLRefresh(false);
                }
                e.Handled = true;
            }

            // Escape always calls ExitFullScreen, which does nothing unless full screen is on.
            // Neither F1 nor Escape marks the key as handled.
            if (e.KeyCode == Keys.Escape)
            {
                ExitFullScreen();
            }
        }

        /// <summary>
        /// To return the openedCAD files.
        /// </summary>                
        private List<ICADDocument> GetOpenedCADDocuments()
        {
            // Keeps only the CAD documents, in the order GetDocumentsList returns them; the list
            // is empty when none are open.
            List<ICADDocument> oCADDocList = new List<ICADDocument>();
            foreach (IDocument oDoc in GetDocumentsList())
            {
                if (oDoc is ICADDocument)
                    oCADDocList.Add(oDoc as ICADDocument);
            }
            return oCADDocList;
        }

        /// <summary>
        /// Switches the application to full screen mode.
        /// </summary>
        private void EnterFullScreen()
        {
            // Nothing here checks whether full screen is already on; the F11 handler checks the
            // flag before calling.
            bFullScreenMode = true;

            // Hide Visible explorer bar and File organizer nodes
            DockableControlPane oExplorerBarControlPane = null;
            DockableControlPane oFileOrganizerControlPane = null;

            if (drarinixControlPane1.ControlPanes != null)
            {
                // The panes are looked up by their controls and stay null if the collection is
                // missing.
                oExplorerBarControlPane = drarinixControlPane1.ControlPanes[m_ExplorerBar];
                oFileOrganizerControlPane = drarinixControlPane1.ControlPanes[m_FileOrganizer];
            }

            if (((m_pMainApp as ApplicationBase).GetApplicationLicensing() != GeneralSettings.LicenseType.LICENSE_LESS))
            {
                // && binds tighter than ||, so the pane area is flown in and hidden when either
                // the explorer pane or the organizer pane is in view.
                if (oExplorerBarControlPane != null && oExplorerBarControlPane.IsInView == true || oFileOrganizerControlPane != null && oFileOrganizerControlPane.IsInView == true)
                {
                    drarinixControlPane1.FlyIn(false);
                    drarinixControlPane1.Visible = false;
                }
            }

            Screen screenObj = Screen.PrimaryScreen;
            int maxWidth = screenObj.Bounds.Width;
            int maxHeight = screenObj.Bounds.Height;
            // The maximum size is raised to the full screen bounds so the form can cover the
            // taskbar area. ExitFullScreen sets it back to the working area.
            this.MaximumSize = new System.Drawing.Size(maxWidth, maxHeight);

            // The snapshot must be taken before the border style, window state and bounds are
            // changed below. Otherwise ExitFullScreen would restore the full-screen values.
            fullScreenObj.PrevWndState = this.WindowState;            
            fullScreenObj.boundsRect = this.Bounds;
            fullScreenObj.Loc = this.Location;
            fullScreenObj.borderStyle = this.FormBorderStyle;
            fullScreenObj.tabStyle = this.ultraTabbedMdiManager1.TabGroupSettings.TabStyle;

            // Disable drarinixControlPane1's Navigator window that can be used to navigate between the sliding control panes.
            drarinixControlPane1.NavigatorSettings.Enabled = false;

            //// Hide Views panel
            if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() != GeneralSettings.LicenseType.LICENSE_LESS)
            {
                // For applications with a licence, the pane area is hidden even when neither pane
                // was in view.
                drarinixControlPane1.Visible = false;
            }

            // Close combobox when the application is going to full screen-  just to ensure it is closed down properlu before it is nested behind full screen
            if (HowDoIComboBox.ButtonsRight["Close"].Visible == true)
                HowDoIComboBox.CloseUp();

            // The window state is set to Normal before the bounds are set, because a maximized
            // form does not take new bounds as its visible size.
            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = FormWindowState.Normal;
            this.Location = Screen.PrimaryScreen.Bounds.Location;
            this.Bounds = Screen.PrimaryScreen.Bounds;

            //// If this is not enabled then Tool key tip is not dispalyed in RibbonArea
            //// like "B" for "Input" ,"O" for "Output", negate this setting in "Exit FUll SCreen"
            m_toolbarsManager.AutoGenerateKeyTips = false; 

            // Hide Quic-Access toolbar
            this.m_toolbarsManager.Ribbon.QuickAccessToolbar.Visible = false;
            
            // When Full Screen is set on, another doc is activated and it was maximized in older groups, so it displays more than one tab group and messed up the UI.
            if (this.ultraTabbedMdiManager1.TabGroups != null && this.ultraTabbedMdiManager1.TabGroups.Count > 1)
            {
                // This applies only with more than one tab group. Documents in groups other than
                // the active tab's group are told to turn off their feature windows. The active
                // group is then maximized with no splitter, so only one group shows.
                foreach (MdiTabGroup grp in this.ultraTabbedMdiManager1.TabGroups)
                {              
                    for (int i = 0; i < grp.Tabs.Count; i++)
                    {
                        if ((grp.Tabs[i] != this.ultraTabbedMdiManager1.ActiveTab) && (grp.Index != this.ultraTabbedMdiManager1.ActiveTab.TabGroup.Index))
                        {
                            IFormatDocument doc = (grp.Tabs[i].Form as IFormatDocument);
                            if (doc != null)
                                doc.UpdateActiveFeatureWindow(false);
                        }
                    }
                }

                if(this.ultraTabbedMdiManager1.ActiveTab != null)
                {
                    this.ultraTabbedMdiManager1.IsActiveTabGroupMaximized = true;
                    this.ultraTabbedMdiManager1.SplitterWidth = 0;
                }
            }

            // The previous tab style was saved in the snapshot and is restored on exit.
            this.ultraTabbedMdiManager1.TabGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio;

            // Hiding the toolbars manager removes the ribbon while in full screen.
            m_toolbarsManager.Visible = false;

            // Focus is given to Main window after hide any child windows
            this.Focus();
        }

        /// <summary>
        /// This does nothing unless full screen is on, so calling it twice, or from Escape at any
        /// time, is harmless.
        /// </summary>
        private void ExitFullScreen()
        {           
            if (bFullScreenMode == true)
            {
                bFullScreenMode = false;

                // The pane area is shown again regardless of the licence type or whether entering
                // full screen hid it.
                drarinixControlPane1.Visible = true;

                // Enable drarinixControlPane1's Navigator window that can be used to navigate between the sliding control panes.
                drarinixControlPane1.NavigatorSettings.Enabled = true;

                // This mirrors EnterFullScreen: with several tab groups, the active group is
                // un-maximized, the splitter is restored to 5, and documents in the other groups
                // get their feature windows back.
                if (this.ultraTabbedMdiManager1.TabGroups != null && this.ultraTabbedMdiManager1.TabGroups.Count > 1)
                {
                    // Normal Mode
                    if (this.ultraTabbedMdiManager1.ActiveTab != null)
                    {
                        this.ultraTabbedMdiManager1.IsActiveTabGroupMaximized = false;
                        this.ultraTabbedMdiManager1.SplitterWidth = 5;                       
                    }

                    foreach (MdiTabGroup grp in this.ultraTabbedMdiManager1.TabGroups)
                    {                       
                        for(int i=0;i < grp.Tabs.Count;i++)                                       
                        {
                            if ((grp.Tabs[i] != this.ultraTabbedMdiManager1.ActiveTab) && (grp.Index != this.ultraTabbedMdiManager1.ActiveTab.TabGroup.Index))
                            {
                                IFormatDocument doc = (grp.Tabs[i].Form as IFormatDocument);
                                if (doc != null)
                                    doc.UpdateActiveFeatureWindow(true);
                            }
                        }
                    }
                }
                
                // The maximum size goes back to the working area before the saved border, state
                // and bounds are applied.
                this.MaximumSize = (Screen.PrimaryScreen.WorkingArea.Size);
                this.FormBorderStyle = fullScreenObj.borderStyle;
                this.WindowState = fullScreenObj.PrevWndState;                
                this.Bounds = fullScreenObj.boundsRect;
                // Tool key tips displayed in RibbonArea
                // like "B" for "Input" ,"O" for "Output"
                m_toolbarsManager.AutoGenerateKeyTips = true;
                                
                // Show Quic-Access toolbar
                m_toolbarsManager.Ribbon.QuickAccessToolbar.Visible = true;

                // The location is applied again after the ribbon reappears, using the value saved
                // in the snapshot.
                this.Location = fullScreenObj.Loc;
                this.ultraTabbedMdiManager1.TabGroupSettings.TabStyle = fullScreenObj.tabStyle;

                m_toolbarsManager.Visible = true;
                
                // Focus is given to Main window after hide any child windows
                this.Focus();
            }
        }

        /// <summary>
        /// Only these four named ribbon tabs change; any other tab keeps its visibility. Passing
        /// true hides them.
        /// </summary>
        private void HideRibbonTabs(bool bHide)
        {
            m_toolbarsManager.Ribbon.Tabs["Home"].Visible = !bHide;
            m_toolbarsManager.Ribbon.Tabs["Configure"].Visible = !bHide;
            m_toolbarsManager.Ribbon.Tabs["Window"].Visible = !bHide;
            m_toolbarsManager.Ribbon.Tabs["Help"].Visible = !bHide;
        }

        /// <summary>
        /// Nothing changes when there is no active tab. The two branches undo each other. Passing
        /// true maximizes the group, hides the tabs, the pane area and the quick access toolbar,
        /// and clears the tab item toolbar. Passing false restores them and adds back the two tools
        /// that true cleared.
        /// </summary>
        internal void DisplayActiveDocMaximized(bool bShowMaximized)
        {
            if (this.ultraTabbedMdiManager1.ActiveTab != null)
            {
                this.ultraTabbedMdiManager1.IsActiveTabGroupMaximized = bShowMaximized;
                if (bShowMaximized)
                {
                    this.ultraTabbedMdiManager1.TabGroupSettings.TabStyle = TabStyle.VisualStudio;
                }
                else
                {
                    this.ultraTabbedMdiManager1.TabGroupSettings.TabStyle = TabStyle.StateButtons;
                }
                
                // Hide all ribbon tabs, except the file menu options, when a document is displayed maximized
                HideRibbonTabs(bShowMaximized);

                if (bShowMaximized)
                {
                    m_toolbarsManager.Ribbon.FileMenuStyle = Infragistics.Win.UltraWinToolbars.FileMenuStyle.Default;
                    m_toolbarsManager.Ribbon.TabItemToolbar.NonInheritedTools.Clear();
                }
                else
                {
                    m_toolbarsManager.Ribbon.FileMenuStyle = Infragistics.Win.UltraWinToolbars.FileMenuStyle.ApplicationMenu;
                    m_toolbarsManager.Ribbon.TabItemToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { this.controlContainerTool1, this.LoginLogoffBtn });
                }

                drarinixControlPane1.Visible = !bShowMaximized;
                m_toolbarsManager.Ribbon.QuickAccessToolbar.Visible = !bShowMaximized;
            }
        }
        #endregion Class Private Implimentation

        #region Auto Update
        // Autoupdate Changes
        private void AutoUpdateWorkerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading both XML paths here hands them to whichever wizard is created below.
            string strInstallerXML = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();
            string strUninstallerXML = (m_pMainApp as ApplicationBase).GetUninstallerXMLFile();

            // Result must hold a boxed UPDATE_MESSAGE. If DoWork threw, reading Result rethrows
            // that error here.
            UPDATE_MESSAGE umsg = (UPDATE_MESSAGE)e.Result;
            // Only these four messages lead to a wizard. Any other message only cleans up the
            // worker.
            if (umsg == UPDATE_MESSAGE.UPDATE_AVAILABLE_NEW || umsg == UPDATE_MESSAGE.NO_UPDATE_AVAILABLE || umsg == UPDATE_MESSAGE.UPDATE_RESUME_REQUIRED_NEW 
                || umsg == UPDATE_MESSAGE.UPDATE_MAJOR_NEW)
            {
                m_pMainApp.CreateApplicationLocalXml();

                DRARINIXUpdateWizard updateForm = null;
                // An incompatible Windows Installer takes priority: the prerequisite tab is shown
                // whatever update message arrived.
                bool bInstallerCompatible = CheckWindowsInstallerVersionCompatible();

                if (!bInstallerCompatible)
                {
                    updateForm = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_PREREQUISITE, UPDATE_TYPE.AUTO_UPDATE, (int)CCELAUNCH.DOCUMENTMANAGER, strInstallerXML, strUninstallerXML);
                }
                else
                {
                    switch (umsg)
                    {
                        case UPDATE_MESSAGE.UPDATE_RESUME_REQUIRED_NEW:
                            updateForm = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_RESUME, UPDATE_TYPE.RESUME_UPDATE, (int)CCELAUNCH.DOCUMENTMANAGER, strInstallerXML, strUninstallerXML);
                            break;
                        case UPDATE_MESSAGE.UPDATE_AVAILABLE_NEW:
                            // For a new update, the wizard checks and starts the download itself.
                            // It is shown here only when the download reports that components need
                            // fixing.
                            updateForm = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_AUTO, UPDATE_TYPE.AUTO_UPDATE, (int)CCELAUNCH.DOCUMENTMANAGER, strInstallerXML, strUninstallerXML);
                            (updateForm as DRARINIXUpdateWizard).CheckUpdate_New();
                            UPDATE_MESSAGE_NEW integ = (updateForm as DRARINIXUpdateWizard).StartDownloadThread();
                            if (integ == UPDATE_MESSAGE_NEW.UPDATE_FIXCOMPONENTS)
                            {
                                (updateForm as DRARINIXUpdateWizard).LoadFixComponentsDialog();
                                (updateForm as DRARINIXUpdateWizard).ShowDialog();
                            }
                            break;
                        case UPDATE_MESSAGE.UPDATE_MAJOR_NEW:
                            updateForm = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_MAJOR_NOTIFICATION_MSG, UPDATE_TYPE.AUTO_UPDATE, (int)CCELAUNCH.DOCUMENTMANAGER, strInstallerXML, strUninstallerXML);
                            (updateForm as DRARINIXUpdateWizard).CheckUpdate_New();
                            (updateForm as DRARINIXUpdateWizard).LoadMajorUpdateNotifyMsgTab();
                            break;
                        default:
                            updateForm = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_AUTO, UPDATE_TYPE.AUTO_UPDATE, (int)CCELAUNCH.DOCUMENTMANAGER, strInstallerXML, strUninstallerXML);
                            break;
                    }
                }

                // Every other wizard is shown modally here. For example, NO_UPDATE_AVAILABLE with
                // a compatible installer takes the default case and shows the auto-update tab.
                if (umsg != UPDATE_MESSAGE.UPDATE_AVAILABLE_NEW || !bInstallerCompatible)
                     updateForm.ShowDialog(this);
            }
            BackgroundWorker AutoUpdateWorker = sender as BackgroundWorker;
            // WorkerSupportsCancellation was set when the worker was created, so this call does
            // not throw after completion. The worker is then unhooked and disposed, since no field
            // keeps it.
            AutoUpdateWorker.CancelAsync();
            AutoUpdateWorker.DoWork -= new DoWorkEventHandler(AutoUpdateWorkerThread_DoWork);
            AutoUpdateWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(AutoUpdateWorkerThread_RunWorkerCompleted);
            AutoUpdateWorker.Dispose();
            return;
        }
        #endregion Auto Update

        #region OS Notification
        private void UnsupportedOSNotification()
        {
            CommonPreferences cmnPref = new CommonPreferences();
            if (cmnPref == null)
                return;

            string strOSName = cmnPref.GetOSName();
            // ServicePack is a text such as "Service Pack 2", or empty when none is installed.
            string strOSServicePack = Environment.OSVersion.ServicePack.ToString();
            bool b64bitOS = false;
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one.
            if (IntPtr.Size == 8)
                b64bitOS = true;// 64 bit machine

            //Windows XP (Service Pack 3)
            //Windows XP (Service Pack 2)
            //Windows Vista (Service Pack 2)
            //Windows XP Professional x64 Edition (Service Pack 2)
            //Windows 7 (Service Pack 2)
            string strOsWithServicePack = "";
            // Only "Windows XP", which gets the service pack appended, and "Windows7" produce
            // text. Any other name leaves the string empty, so no condition matches and the
            // notification is switched off. For example, 32-bit "Windows XP" with "Service Pack 2"
            // gives "windows xp service pack 2", which matches.
            if (strOSName == "Windows XP")
                strOsWithServicePack = strOSName + " " + strOSServicePack;
            else if (strOSName == "Windows7")
                strOsWithServicePack = strOSName;

            if ((strOsWithServicePack.ToLower().Trim().Contains("windows xp service pack 2") && (b64bitOS == false)) ||
                strOsWithServicePack.ToLower().Trim().Contains("windows vista") )
            {
                bool bDontShowAgain = false;

                string strApplicationName = (m_pMainApp as ApplicationBase).GetApplicationName();
                // The message is built as an HTML fragment with br tags and non-breaking spaces
                // for the info window.
                string strOsUnsupportedMsg = "There are changes in supported operating systems for releases after Dec 15, 2012.<br/><br/>";

                strOsUnsupportedMsg += "The newer versions of " + strApplicationName + " will not support the current operating system on this computer (" + strOsWithServicePack + "). Kindly move " + strApplicationName + " to a computer having one of the following operating systems before December 15, 2012.<br/><br/>";
                strOsUnsupportedMsg += "32 bit operating systems:";
                strOsUnsupportedMsg += "&nbsp;Windows 7, Windows XP SP3<br/>";
                strOsUnsupportedMsg += "64 bit operating systems:";
                strOsUnsupportedMsg += "&nbsp;Windows 7, Windows XP SP2<br/><br/>";

                // Only local licences get the note on moving the licence; floating and network
                // licences get just the support contact.
                if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.LOCAL)
                {
                    strOsUnsupportedMsg += "Note:<br/>";
                    strOsUnsupportedMsg += "To move license from this computer to new computer, click <b>Configure</b>->(License) <b>Move License</b> and note down the RegID to register in the new computer. If you need further assistance, please contact " + (m_pMainApp as ApplicationBase).GetCompanySupportEmail() + "<br/>";
                }
                else // Network / Floating
                {
                    strOsUnsupportedMsg += "If you need further assistance, please contact " + (m_pMainApp as ApplicationBase).GetCompanySupportEmail();
                }

                GeneralUI.ActivateInfoMsgWnd(this, "Notification", "Important Notification", strOsUnsupportedMsg, true, out bDontShowAgain);

                // The notification stays on unless the user ticks the don't-show box. On the other
                // path it is turned off, so Load never checks again.
                GeneralSettings.CommonSettings.ShowOSNotification = !bDontShowAgain;
            }
            else
                GeneralSettings.CommonSettings.ShowOSNotification = false;
        }
        #endregion OS Notification
    }
}
