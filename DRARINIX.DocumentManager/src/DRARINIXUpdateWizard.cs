/*
 * Runs a multi-page wizard that checks for, downloads, adds or removes components of the main
 * application, using the designer's tab control as its page stack. The constructor picks a start
 * page, a download folder and one UpdateManagerList entry for an UpdateManager. Selecting a page
 * in drarinixTabControl1_SelectedTabChanged sets the buttons and may start work, and the Next and
 * Finish handlers move between pages by tab position. The server check runs on UpdateCheckWorker
 * and reports back on the UI thread, while connection messages from the manager are marshaled with
 * Invoke. Accepted downloads end in CreateUpdateDocument, and the resume "Yes" button builds the
 * same document directly. Every switch casts the selected tab's position to UPDATE_TABINDEX, so
 * enum values and designer tab order must stay aligned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using System.Text;
using System.Xml;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Management;
using System.Security.Principal;
using System.Threading;
using System.Reflection;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;
using static DRARINIX.DocumentManager.UpdateDocument;

namespace DRARINIX.DocumentManager
{
    public partial class DRARINIXUpdateWizard : DRARINIXWizard
    {
        #region Declarations and parameters
        // Delegate for changing main application's update menu item status.
        public delegate void ChangeUpdateMenuItemStatus(string menuName, bool bMenuStatus);
        /// <summary>
        /// Raised after an update document is created: once with "Update Software" and once with
        /// "Add/Remove Components", both with false. It is checked for null before being raised, so
        /// no subscriber is required.
        /// </summary>
        public event ChangeUpdateMenuItemStatus ChangeMenuStatus;

        /// <summary>
        /// Lets SetServerConnectionText call itself again on the UI thread when a manager event
        /// arrives on another thread.
        /// </summary>
        private delegate void SetTextMessage(string TextMessage);

        /// <summary>
        /// DownloadWorker_DoWork fills this with the highlight URL of every highlight of every
        /// entry in m_UpdateList. It then becomes the second slot of the update document data. The
        /// FIX_COMPONENTS Next path replaces it with an empty list.
        /// </summary>
        System.Collections.ArrayList DownloadList;
        /// <summary>
        /// Application name read once in the constructor. ChangeApplicationName, the availability
        /// text and the FIX_COMPONENTS_WIN7 instructions all use it.
        /// </summary>
        string productName;
        private IAppInterface m_pMainApp;
        /// <summary>
        /// Starts as the caller's value. Next on the resume page switches it to MANUAL_UPDATE and
        /// on the major page to MAJOR_UPDATE. CheckMsiExists or the FIX_COMPONENTS page switch it
        /// to FIX_COMPONENTS. StartDownloadThread reads it to decide whether to download.
        /// </summary>
        private UPDATE_TYPE m_UpdateType;
        /// <summary>
        /// Within this class only CheckMsiExists assigns it. StartDownloadThread returns it.
        /// </summary>
        private UPDATE_MESSAGE_NEW m_UpdateMessage;
        /// <summary>
        /// Holds SUpdateDetails entries, filled by reference in CheckUpdate_New or
        /// GetDetailListOfComponentForAddRemove, or replaced by CheckMsiExists. Pages that sum or
        /// count it expect it to have been filled first.
        /// </summary>
        private ArrayList m_UpdateList;
        /// <summary>
        /// Holds UpdateManager.CompoententsList entries in the same order as the rows of
        /// ccecompaddremoveListView, so the two can be paired by index.
        /// </summary>
        private ArrayList m_ComponentList;
        private DRARINIXUpdate UpdateComponent;
        /// <summary>
        /// Created only in the constructor's start-page branch. It performs the checks, the
        /// add/remove detail lookup and cancellation.
        /// </summary>
        UpdateManager ObjUpdateManager;
        /// <summary>
        /// Page shown by DRARINIXUpdateWizard_Load. The constructor may redirect it to the
        /// custom-component page, and LoadFixComponentsDialog may change it before the form loads.
        /// </summary>
        private UPDATE_TABINDEX m_InitialTabIndex;
        /// <summary>
        /// Runs the server check. It is started when the connecting page is selected from any page
        /// except the image-download page.
        /// </summary>
        private BackgroundWorker UpdateCheckWorker;
        /// <summary>
        /// Created anew by each StartDownloadThread call that goes on to download. Finish on the
        /// image-download page cancels it.
        /// </summary>
        private BackgroundWorker DownloadWorker;
        /// <summary>
        /// Non-empty only in add/remove mode when the main application supplies a custom component
        /// name. In that case the wizard opens straight on the custom-component page.
        /// </summary>
        private string CustomCompName = "";
        /// <summary>
        /// Page index recorded at the end of each SelectedTabChanged, so during that handler it
        /// still holds the page being left.
        /// </summary>
        UPDATE_TABINDEX m_CurrentTabIndex;
        string m_strMasterURLPath;
        string m_strStateInfoURLPath;
        string m_strApplicationName;
        string m_strInstallerXMLFilePath;
        string m_strUninstallerXMLFilePath;
        /// <summary>
        /// One-shot flag read by the latest/force-update page to decide whether Next is shown. That
        /// page resets it to false after reading it.
        /// </summary>
        bool m_bIsShowNext;
        /// <summary>
        /// Set by LoadMajorUpdateNotifyMsgTab when the chosen major-update entry has no download
        /// URL. The major page then offers only Close, and Next does nothing there.
        /// </summary>
        bool IsOfflineUpdate;
        /// <summary>
        /// The FIX_COMPONENTS Next path sets it to 0, a value that neither SetLabelText nor
        /// UpdateCheckWorker_DoWork acts on.
        /// </summary>
        int m_iIsAddRemove; // 1 = Add/Remove; 2 = Update

        [DllImport("msi.dll", EntryPoint = "MsiSetInternalUI")]
        private static extern uint MsiSetInternalUI(int uiLevel, IntPtr window);

        [DllImport("msi.dll", EntryPoint = "MsiOpenPackage")]
        private static extern int MsiOpenPackage(string szProduct, out IntPtr hPackage);

        [DllImport("msi.dll", EntryPoint = "MsiGetProperty")]
        private static extern int MsiGetProperty(IntPtr hProduct, string szName, [Out] StringBuilder szValueBuf, ref int pchValueBuf);

        /// <summary>
        /// Used by CheckMsiExists: returns zero when the installed product can be opened and fills
        /// hProduct with a handle that has to be closed.
        /// </summary>
        [DllImport("msi.dll", EntryPoint = "MsiOpenProduct")]
        private static extern int MsiOpenProduct(string szProduct, out IntPtr hProduct);

        /// <summary>
        /// Releases the handle from MsiOpenProduct.
        /// </summary>
        [DllImport("msi.dll", EntryPoint = "MsiCloseHandle")]
        private static extern uint MsiCloseHandle(IntPtr handle);

        //Multiple update manager
        public struct UpdateManagerList
        {
            public string strApplicationName;
            public string strMasterURLPath;
            public string strStateInfoURLPath;
            public string strInstallerXMLFilePath;
            public string strUninstallerXMLFilePath;
            /// <summary>
            /// Folder chosen in the constructor from the mode: installertemp for add/remove, Update
            /// for updates.
            /// </summary>
            public string strDownloadPath;
            /// <summary>
            /// True only when the wizard starts on the resume page.
            /// </summary>
            public bool IsDownloadResume;
            public string AppSupportMailID;
            public string CompSalesMailID;
            /// <summary>
            /// Copied from the main application's flag at construction.
            /// ClearFilesForMajorUpdateFails later clears the application's flag but not this copy.
            /// </summary>
            public bool bAppFromCmdLineForMajUpdate;
        }

        #endregion

        #region Constructor
        /// <summary>
        /// UpdateOption selects the mode: 1 means add/remove and also reads a custom component
        /// name, 2 means update. The two XML paths are kept only for the start pages that build the
        /// manager.
        /// </summary>
        public DRARINIXUpdateWizard(IAppInterface MainApp, UPDATE_TABINDEX UpdateTabIndex, UPDATE_TYPE UpdateType, int UpdateOption, string sInstallerXmlFile, string sUninstallerXMLFile)
        {
            // Controls must exist before SetLabelText and ChangeApplicationName write into them.
            InitializeComponent();
            this.m_pMainApp = MainApp;
            productName = MainApp.GetApplicationName();
            this.m_strApplicationName = m_pMainApp.GetApplicationName();
            if (UpdateOption == 1)
            {
                CustomCompName = ((ApplicationBase)m_pMainApp).GetCustomComponentName();
            }


            this.m_InitialTabIndex = UpdateTabIndex;
            this.m_UpdateType = UpdateType;
            this.m_iIsAddRemove = UpdateOption;
            m_bIsShowNext = false;
            // Runs before ChangeApplicationName at the end of the constructor, so the
            // mode-specific texts it writes also receive the product-name substitution.
            SetLabelText(UpdateOption);

            
            // Only these four start pages get a manager and a check worker. For any other start
            // page ObjUpdateManager and UpdateCheckWorker stay null.
            if ((this.m_InitialTabIndex == UPDATE_TABINDEX.UPDATE_MANUAL) || (this.m_InitialTabIndex == UPDATE_TABINDEX.UPDATE_AUTO) || (m_InitialTabIndex == UPDATE_TABINDEX.UPDATE_RESUME) || (m_InitialTabIndex == UPDATE_TABINDEX.UPDATE_MAJOR_NOTIFICATION_MSG))
            {
                this.m_strInstallerXMLFilePath = sInstallerXmlFile;
                this.m_strUninstallerXMLFilePath = sUninstallerXMLFile;
                this.m_strMasterURLPath = m_pMainApp.GetApplicationMasterXmlUrlPath();
                this.m_strStateInfoURLPath = m_pMainApp.GetApplicationStateInfoXmlUrlPath();

                // Add/Remove downloads go to "installertemp" and updates go to "Update" under the
                // startup folder. ClearFilesForMajorUpdateFails looks for leftovers in the same
                // "installertemp" folder.
                string strDownloadPath = "";
                if (UpdateOption == 1)
                {
                    strDownloadPath += Path.Combine(Application.StartupPath, "installertemp");
                }
                else
                {
                    strDownloadPath += Path.Combine(Application.StartupPath, "Update");
                }

                UpdateCheckWorker = new BackgroundWorker();
                UpdateCheckWorker.DoWork += new DoWorkEventHandler(UpdateCheckWorker_DoWork);
                // RunWorkerAsync is called from the page-change handler on the UI thread, so
                // RunWorkerCompleted comes back on that thread and can switch pages directly.
                UpdateCheckWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(UpdateCheckWorker_RunWorkerCompleted);
                // Notify the worker thread that a cancellation has been requested.
                UpdateCheckWorker.WorkerSupportsCancellation = true;

                // The manager takes a list, but the wizard always builds a single entry that
                // describes this application.
                UpdateManagerList UpdateManagerDetail = new UpdateManagerList();
                ArrayList objUpdateMangerList = new ArrayList();
                UpdateManagerDetail.strApplicationName = this.m_strApplicationName;
                UpdateManagerDetail.strMasterURLPath = this.m_strMasterURLPath;
                UpdateManagerDetail.strStateInfoURLPath = this.m_strStateInfoURLPath;
                UpdateManagerDetail.strInstallerXMLFilePath = this.m_strInstallerXMLFilePath;
                UpdateManagerDetail.strUninstallerXMLFilePath = this.m_strUninstallerXMLFilePath;
                UpdateManagerDetail.strDownloadPath = strDownloadPath;
                UpdateManagerDetail.AppSupportMailID = ((ApplicationBase)m_pMainApp).GetCompanySupportEmail();
                UpdateManagerDetail.CompSalesMailID = ((ApplicationBase)m_pMainApp).GetCompanyNameSalesEmail();

                if (((ApplicationBase)this.m_pMainApp).IsAppFromCmdLineForMajUpdate)
                {
                    UpdateManagerDetail.bAppFromCmdLineForMajUpdate = true;
                }
                else
                {
                    UpdateManagerDetail.bAppFromCmdLineForMajUpdate = false;
                }

                // The two branches differ only in IsDownloadResume.
                if (this.m_InitialTabIndex == UPDATE_TABINDEX.UPDATE_RESUME)
                {
                    UpdateManagerDetail.IsDownloadResume = true;
                    objUpdateMangerList.Add(UpdateManagerDetail);
                    ObjUpdateManager = new UpdateManager(objUpdateMangerList);
                }
                else
                {
                    UpdateManagerDetail.IsDownloadResume = false;
                    objUpdateMangerList.Add(UpdateManagerDetail);
                    ObjUpdateManager = new UpdateManager(objUpdateMangerList);
                }
                // Connection messages from the manager reach the connecting page through
                // SetServerConnectionText, which marshals them to the UI thread.
                this.ObjUpdateManager.ServerConnectionEventUpdateManager += new ServerConnectionEventUpdateManager(Updatemanager_ServerConnectionEvent);

                // Applied after the manager exists, because the custom-component page needs it to
                // collect component details.
                if (CustomCompName != "")
                {
                    m_InitialTabIndex = UPDATE_TABINDEX.UPDATE_ADD_CUSTOMCOMPONENT;
                }
            }

            // Replaces the literal default product name in seven page texts with the application
            // name.
            ChangeApplicationName();
        }
        #endregion

        #region Background Workers
        /// <summary>
        /// Execute on the worker thread. Checks for available updates or for components available for add/remove
        /// </summary>
        /// <param name="sender">Object sending the event</param>
        /// <param name="e">EventArgs</param>
        private void UpdateCheckWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The invariant culture keeps the UI from being localized wrongly on Spanish installations.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("", false);

            BackgroundWorker worker = sender as BackgroundWorker;
            // If m_iIsAddRemove is neither 1 nor 2, no check runs and UPDATE_LATEST is reported.
            UPDATE_MESSAGE_NEW retVal = UPDATE_MESSAGE_NEW.UPDATE_LATEST;

            if (m_iIsAddRemove == 1) //Add/Remove is running
            {
                // Fills m_ComponentList by reference on this worker thread.
                retVal = CheckForAddRemoveComp();
            }
            else if (m_iIsAddRemove == 2)//Update is running
            {
                // Fills m_UpdateList by reference on this worker thread.
                retVal = CheckUpdate_New();
            }

            e.Result = retVal;

            // Cancellation is noticed only after the check call returns. Setting e.Cancel makes
            // the completed handler discard the result.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        //Calls after UpdateCheckWorker_DoWork() BG thread 
        private void UpdateCheckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result must not be read when the work was cancelled, because
            // RunWorkerCompletedEventArgs.Result throws in that case.
            if (e.Cancelled)
            {
                return;
            }
            UPDATE_MESSAGE retVal = (UPDATE_MESSAGE)e.Result;
            string SBarText_Add_Remove = "";
            switch (retVal)
            {
                case UPDATE_MESSAGE.UPDATE_PRODUCT_ALREADY_RUNNING:
                    {
                        // In the designer order, positions 9 and 4 are the add/remove list page
                        // and the update-available page.
                        if (m_iIsAddRemove == 1)
                        {
                            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[9];
                        }
                        else
                        {
                            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[4];
                        }
                    }
                    break;

                case UPDATE_MESSAGE.UPDATE_LATEST:
                    {

                        // This text is written after construction, so it carries the application
                        // name itself. Position 5 is the "not available" page.
                        SBarText_Add_Remove = "The " + m_strApplicationName + " components on your computer are the latest. Remember to check for new updates frequently.";
                        SetUpdateLatestText(SBarText_Add_Remove);
                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[5];
                    }
                    break;

                case UPDATE_MESSAGE.UPDATE_MAJOR_NEW:
                    {
                        LoadMajorUpdateNotifyMsgTab();
                    }
                    break;

                default:
                    {
                        string strUpdateErrorMsg = "";

                        if (m_iIsAddRemove == 1)
                        {
                            strUpdateErrorMsg = "Unknown error occured during Add/Remove Components. Try Add/Remove Components after some time.";
                        }
                        else
                        {
                            strUpdateErrorMsg = "Unknown error occured during Update. Try Update after some time.";
                        }
                        // Any other result stays on the current page and turns Finish into a
                        // focused Close button.
                        drarinixButtonFinish.AcceptsFocus = true;
                        drarinixButtonFinish.Focus();
                        drarinixButtonFinish.Text = "Close";
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs on the UI thread. It creates the update document unless the work was cancelled, and
        /// any other result returns to the connecting page at position 3.
        /// </summary>
        private void DownloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }

            if ((UPDATE_MESSAGE)e.Result == UPDATE_MESSAGE.UPDATE_DOWNLOAD_IN_PROGRESS)
            {
                // Create update document
                CreateUpdateDocument();
            }
            else
            {
                drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[3];
            }
        }

        private void DownloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("", false);

            BackgroundWorker worker = sender as BackgroundWorker;
            // A fresh list on each run, so a repeated download does not accumulate URLs.
            DownloadList = new System.Collections.ArrayList();
            foreach (SUpdateDetails UpdateDetails in m_UpdateList)
            {
                foreach (SHighlightsDetails highlightObj in UpdateDetails.m_HighlightsList)
                {
                    DownloadList.Add(highlightObj.m_HighlightsURLPath);
                }
            }

            // Both branches report UPDATE_DOWNLOAD_IN_PROGRESS. With no highlights the worker only
            // pauses one second first.
            if (DownloadList.Count > 0)
            {
                e.Result = UPDATE_MESSAGE.UPDATE_DOWNLOAD_IN_PROGRESS;
            }
            else
            {
                Thread.Sleep(1000);
                e.Result = UPDATE_MESSAGE.UPDATE_DOWNLOAD_IN_PROGRESS;
            }

            // As with the check worker, cancellation is noticed only at the end.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }
        #endregion


        #region Events

        /// <summary>
        /// May be raised by the manager on a worker thread. The setter performs the thread switch.
        /// </summary>
        private void Updatemanager_ServerConnectionEvent(String strConnectionMessage)
        {
            SetServerConnectionText(strConnectionMessage);
        }

        #endregion
        
        #region Tab Control
        /// <summary>
        /// Sets up Prev, Next and Finish for the page just selected and starts any work that page
        /// needs. It runs both for user navigation and for code that assigns SelectedTab.
        /// </summary>
        private void drarinixTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Prev is hidden first, so only the resume page, which relabels it "Yes", shows it.
            drarinixButtonPrev.Hide();
            // The position is cast to the enum, so each UPDATE_TABINDEX value used here must equal
            // its page's position in Tabs.
            UPDATE_TABINDEX ActiveTabIndex = (UPDATE_TABINDEX)drarinixTabControl1.SelectedTab.Index;
            switch (ActiveTabIndex)
            {
                case UPDATE_TABINDEX.UPDATE_MANUAL:
                case UPDATE_TABINDEX.UPDATE_AUTO:
                    drarinixButtonNext.Show();
                    drarinixButtonNext.Enabled = true;
                    drarinixButtonNext.Text = "Next >>";
                    drarinixButtonNext.AcceptsFocus = true;
                    drarinixButtonNext.Focus();
                    drarinixButtonFinish.Show();
                    drarinixButtonFinish.Enabled = true;
                    drarinixButtonFinish.Text = "Cancel";
                    break;
                case UPDATE_TABINDEX.UPDATE_RESUME:
                    drarinixButtonPrev.Show();
                    drarinixButtonPrev.Enabled = true;
                    drarinixButtonPrev.Text = "Yes";
                    drarinixButtonPrev.AcceptsFocus = true;
                    drarinixButtonPrev.Focus();
                    drarinixButtonNext.Show();
                    drarinixButtonNext.Enabled = true;
                    drarinixButtonNext.Text = "No";
                    drarinixButtonFinish.Show();
                    drarinixButtonFinish.Enabled = true;
                    drarinixButtonFinish.Text = "Cancel";
                    break;
                case UPDATE_TABINDEX.UPDATE_CONNECTION:
                    // m_CurrentTabIndex still holds the previous page here. Coming back from the
                    // image-download page offers only Close and starts no new check.
                    if (this.m_CurrentTabIndex == UPDATE_TABINDEX.UPDATE_IMAGE_DOWNLOAD)
                    {
                        drarinixButtonNext.Hide();
                        drarinixButtonFinish.AcceptsFocus = true;
                        drarinixButtonFinish.Focus();
                        drarinixButtonFinish.Text = "Close";
                    }
                    else
                    {
                        drarinixButtonNext.Hide();
                        this.AcceptButton = drarinixButtonNext;
                        drarinixButtonFinish.Focus();
                        drarinixButtonFinish.Text = "Cancel";
                        // Selecting this page is what starts the server check. Next stays hidden
                        // until the completed handler moves to another page.
                        UpdateCheckWorker.RunWorkerAsync();
                    }
                    break;

                case UPDATE_TABINDEX.UPDATE_ADD_CUSTOMCOMPONENT:
                    {
                        // Collected here on the UI thread only if the background check has not
                        // already filled the list.
                        if (m_ComponentList == null)
                        {
                            ObjUpdateManager.CollectComponentsDetailsForAddRemove(m_pMainApp.CreateApplicationLocalXml(), ref m_ComponentList, CustomCompName);
                        }
                        double TotalSize = 0;
                        bool CompFound = false;
                        // Names are matched case-insensitively. Only the first match is used, and
                        // its size seeds the size and time labels.
                        for (int iAddRemListCount = 0; iAddRemListCount < m_ComponentList.Count; iAddRemListCount++)
                        {
                            if (CustomCompName.ToLower() == ((UpdateManager.CompoententsList)m_ComponentList[iAddRemListCount]).ComponentName.ToLower())
                            {
                                UpdateManager.CompoententsList UpdateVarLis = (UpdateManager.CompoententsList)m_ComponentList[iAddRemListCount];
                                TotalSize += UpdateVarLis.Size;
                                CompFound = true;
                                break;
                            }

                        }
                        // For an unknown name the user is told on the "not available" page, and
                        // the application's custom-component arguments are cleared.
                        if (!CompFound)
                        {
                            m_bIsShowNext = false;
                            string SBarLatest_CustomComponent = "Installation failed. Requested component '" + CustomCompName + "' does not exist.";

                            SetUpdateLatestText(SBarLatest_CustomComponent);
                            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[5];
                            ((ApplicationBase)m_pMainApp).ClearCustomComponentArgs();
                        }
                        else
                        {
                            SetFileSizeAndTime(TotalSize);


                            // Marks the custom component and its uninstalled dependents for
                            // adding, then fills the list view from m_ComponentList.
                            GetCustomComponentWithDependentsDetails();
                            UpdateAddRemoveComplist();

                            
                            drarinixButtonNext.Show();
                            drarinixButtonNext.Enabled = true;
                            drarinixButtonNext.Text = "Next >>";
                            drarinixButtonNext.AcceptsFocus = true;
                            drarinixButtonNext.Focus();
                            drarinixButtonFinish.Text = "Close";
                        }
                    }
                    break;

                case UPDATE_TABINDEX.UPDATE_AVAILABLE:
                    {
                        double TotalSize = 0;
                        // Sizes are summed as given. For example, entries of 3.2 and 9.1 give
                        // 12.3, shown as "12.3 MB" and "1 - 2 MIN.".
                        for (int iCount = 0; iCount < m_UpdateList.Count; iCount++)
                        {
                            SUpdateDetails pUpdateList = (SUpdateDetails)m_UpdateList[iCount];
                            TotalSize += pUpdateList.m_dSize;
                        }
                        SetFileSizeAndTime(TotalSize);
                        drarinixButtonNext.Show();
                        drarinixButtonNext.Enabled = true;
                        drarinixButtonNext.Text = "Next >>";
                        drarinixButtonNext.AcceptsFocus = true;
                        drarinixButtonNext.Focus();
                        drarinixButtonFinish.Text = "Cancel";

                        string conString1 = "(You can continue working with ";
                        conString1 += this.productName;
                        conString1 += " while download is in progress)";
                        // Rebuilt with the product name each time the page is shown. The Paint
                        // handler copies it into the error icon's tooltip.
                        SetUpdateAvailableContinueText(conString1);
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_LATEST_OR_FORCE_UPDATE:
                    if (m_bIsShowNext)
                    {
                        drarinixButtonNext.Show();
                    }
                    else
                    {
                        drarinixButtonNext.Hide();
                    }
                    drarinixButtonFinish.Show();
                    drarinixButtonFinish.Enabled = true;
                    this.AcceptButton = drarinixButtonFinish;
                    drarinixButtonFinish.Focus();
                    drarinixButtonFinish.Text = "Close";
                    m_bIsShowNext = false;
                    break;

                // Falls through: the prerequisite and session-error pages offer only Close, with
                // Enter bound to it.
                case UPDATE_TABINDEX.UPDATE_PREREQUISITE:

                case UPDATE_TABINDEX.UPDATE_SESSON_ERROR:
                    drarinixButtonNext.Hide();
                    drarinixButtonFinish.Show();
                    drarinixButtonFinish.Enabled = true;
                    this.AcceptButton = drarinixButtonFinish;
                    drarinixButtonFinish.Focus();
                    drarinixButtonFinish.Text = "Close";
                    break;
                case UPDATE_TABINDEX.UPDATE_ADMIN_RIGHTS_REQUIRED:
                    drarinixButtonNext.Hide();
                    drarinixButtonFinish.Show();
                    drarinixButtonFinish.Enabled = true;
                    this.AcceptButton = drarinixButtonFinish;
                    drarinixButtonFinish.Focus();
                    drarinixButtonFinish.Text = "Close";
                    break;
                case UPDATE_TABINDEX.UPDATE_ADD_REMOVE_COMP_LIST:
                    // Enter triggers Next here. UpdateAddRemoveComplist appends one row per entry
                    // of m_ComponentList.
                    this.AcceptButton = drarinixButtonNext;
                    drarinixButtonNext.Focus();
                    UpdateAddRemoveComplist();
                    break;

                case UPDATE_TABINDEX.UPDATE_MAJOR_NOTIFICATION_MSG:
                    // Offline major updates show only Close, since Next would start no download.
                    if (!IsOfflineUpdate)
                    {
                        drarinixButtonNext.Show();
                        drarinixButtonNext.Enabled = true;
                        drarinixButtonNext.Text = "Next >>";
                        drarinixButtonNext.AcceptsFocus = true;
                        drarinixButtonNext.Focus();
                        drarinixButtonFinish.Show();
                        drarinixButtonFinish.Enabled = true;
                        drarinixButtonFinish.Text = "Cancel";
                    }
                    else
                    {
                        drarinixButtonNext.Hide();
                        drarinixButtonFinish.Show();
                        drarinixButtonFinish.AcceptsFocus = true;
                        drarinixButtonFinish.Focus();
                        drarinixButtonFinish.Enabled = true;
                        drarinixButtonFinish.Text = "Close";
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_FIX_COMPONENTS:
                    {
                        drarinixButtonPrev.Hide();
                        drarinixButtonFinish.Show();
                        // Forwards at once to position 12, the page holding the Download button.
                        // The nested page change runs first, then the settings below are applied.
                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[12];
                        drarinixButtonFinish.Text = "Close";
                        drarinixButtonFinish.AcceptsFocus = true;
                        drarinixButtonNext.Hide();
                        drarinixAdminLinkLabel.Hide();
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_FIX_COMPONENTS_WIN7:
                    {
                        // A product whose name contains the literal default name, in any case,
                        // keeps the resource text; other products get instructions with their own
                        // name. The spaces after "Click" leave room for the Download button, which
                        // the designer places over the label's first line.
                        if (!productName.ToLower().Contains("ensuite"))
                        {
                            drarinixLabel20.Text = "\n1. Click                          to download latest " + productName + " installation pack and \n\nsave it on disk.\n\n2. Log out of the system, if you are already not " +
                                                  "logged in as administrator.\n\n3. Login as administrator.\n\n4. Halt " + productName + " application, if it is already running.\n\n5. Close all other " +
                                                  "applications that are running in your computer.\n\n6." +
                                                  "Uninstall existing version of sofware from Start->Control panel->Add/Remove Programs.\n\n7. Double click the downloaded file from Step 1 above to start the " +
                                                  "installation.\n\n8. Follow prompts to install " + productName + ".";
                            break;
                        }
                    }  
                    break;
            }

            // Selecting another tab inside this handler re-enters it before the outer call ends.
            // This assignment reads SelectedTab, so it records the page actually shown.
            m_CurrentTabIndex = (UPDATE_TABINDEX)drarinixTabControl1.SelectedTab.Index;
        }


        #endregion
        /// <summary>
        /// Showing the start page raises SelectedTabChanged, which sets up the buttons and may
        /// start the check. m_InitialTabIndex must therefore be final before the form loads.
        /// </summary>
        private void DRARINIXUpdateWizard_Load(object sender, EventArgs e)
        {
            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)this.m_InitialTabIndex];
        }

        /// <summary>
        /// Mode 1 rewrites titles, icons and notes for add/remove and shows the administrator note
        /// on the request page. Mode 2 restores the update wording. Any other value changes
        /// nothing.
        /// </summary>
        public void SetLabelText(int UpdateOption)
        {
            if (UpdateOption == 1) //Add/Remove is running
            {
                this.addorremoveUpdaterequestTabAdminNoteLinkLbl.Visible = true;

                // The connecting, request and "not available" pages swap their header image.
                pictureBox5.Image = global::DRARINIX.DocumentManager.Properties.Resources.AddRemove;
                pictureBox1.Image = global::DRARINIX.DocumentManager.Properties.Resources.AddRemove;
                pictureBox6.Image = global::DRARINIX.DocumentManager.Properties.Resources.AddRemove;

                this.Text = "Add/Remove Components";
                this.drarinixLabel12.Text = "Add/Remove Components";
                drarinixTitleLabel1.Text = "Add/Remove Components";
                this.drarinixLabel15.Text = "Add/Remove Request";

                drarinixLinkLabel3.Value = "Update process is already running. Add/Remove components can be activated only after the current process is completed!<BR/><BR/><BR/>To complete the Update process";
                drarinixLinkLabel4.Value = "Click Configure->Update Software to complete the update process";

                drarinixUpdateRequestLabel.Text = "EnSuite will connect to server and check for latest available components.";
                drarinixLinkLabel7.Value = "Click <b>Next</b> to continue Add/Remove process.<BR/><BR/>Click<b> Cancel</b> to quit Add/Remove process.";
                InstallCustCompLinkLabel.Value = "<i>To install custom component(s), click 'Install Custom Component(s)' and browse installation file received from your software vendor</i>";
                drarinixLinkLabel8.Value = "Click <b>Next</b> to continue Add/Remove.<BR/><BR/>Click<b> Cancel</b> to quit Add/Remove process.";
            }
            else if (UpdateOption == 2)//Update is running
            {
                this.Text = "Update";
                drarinixTitleLabel1.Text = "Update Request";
                this.drarinixLabel12.Text = "Update";
                this.drarinixLabel15.Text = "Update";

                drarinixLinkLabel3.Value = "Update process is already running. New Update can be activated only after the current process is completed!<BR/><BR/><BR/>To complete the Update process";
                drarinixLinkLabel4.Value = "Exit EnSuite application and make sure system is NOT logged OFF/shut down until installation is completed";

                drarinixUpdateRequestLabel.Text = "Update will connect to server and check latest updates of installed EnSuite components.";
                drarinixLinkLabel7.Value = "Click <b>Next</b> to continue Update process.<BR/><BR/>Click<b> Cancel</b> to quit Update process.";
                drarinixLinkLabel8.Value = "Click <b>Next</b> to continue Update process.<BR/><BR/>Click<b> Cancel</b> to quit Update process.";
            }
        }

        /// <summary>
        /// Like the other Set...Text methods, a null argument leaves the label unchanged. Only
        /// SetServerConnectionText marshals, so the others must be called on the UI thread.
        /// </summary>
        public void SetUpdateRequestText(String WindowMessageText)
        {
            if (WindowMessageText == null)
            {
                return;
            }

            drarinixUpdateRequestLabel.Text = WindowMessageText;
        }

        public void SetAutoUpdateRequestText(String WindowMessageText)
        {
            if (WindowMessageText == null)
            {
                return;
            }

            drarinixAutoUpdateLabel.Text = WindowMessageText;
        }

        public void SetResumeUpdateText(String WindowMessageText)
        {
            if (WindowMessageText == null)
            {
                return;
            }

            drarinixResumeUpdateLabel.Text = WindowMessageText;
        }

        /// <summary>
        /// Called from the manager's event. When it runs off the UI thread it calls itself again
        /// through Invoke, which blocks the caller until the label is set.
        /// </summary>
        public void SetServerConnectionText(String WindowMessageText)
        {
            if (WindowMessageText == null)
            {
                return;
            }

            if (drarinixServerConnectionLabel.InvokeRequired)
            {
                SetTextMessage setTextMessage = new SetTextMessage(SetServerConnectionText);
                this.Invoke(setTextMessage, new object[] { WindowMessageText });
            }
            else
            {
                drarinixServerConnectionLabel.Text = WindowMessageText;
            }
        }

        public void SetUpdateAvailableText(String WindowMessageText)
        {
            if (WindowMessageText == null)
            {
                return;
            }

            drarinixUpdateAvailableLabel.Text = WindowMessageText;
        }

        /// <summary>
        /// Writes the same text to the update-available page and the add-custom-component page, so
        /// whichever page is shown has it.
        /// </summary>
        public void SetUpdateDownloadSizeText(String downloadSize)
        {
            if(downloadSize == null)
            {
                return;
            }

            drarinixDownloadSizeLabel.Text = downloadSize;
            drarinixDownloadSize.Text = downloadSize;
        }

        /// <summary>
        /// Mirrors the size setter: both pages' time labels receive the same text.
        /// </summary>
        public void SetUpdateDownloadTimeText(String downloadTime)
        {
            if(downloadTime == null)
            {
                return; 
            }

            drarinixDownloadTimeLabel.Text = downloadTime;
            drarinixDownloadTime.Text = downloadTime;
        }

        public void SetUpdateLatestText(String WindowMessageText)
        {
            if (WindowMessageText == null)
            {
                return;
            }

            drarinixUpdateLatestlinkLabel.Text = WindowMessageText;
        }

        public void SetImageDownloadText(String imageDownloadText)
        {
            if (imageDownloadText == null)
            {
                return;
            }
            drarinixImageDownloadLabel.Text = imageDownloadText;
        }

        /// <summary>
        /// Reads the DRARINIX_DownloadGUID child of the installer XML root. A missing file, root or
        /// node, empty text, or text that is not a GUID all yield Guid.Empty. Only the GUID parse
        /// is guarded.
        /// </summary>
        private Guid GetJobGuidFromInstallerXmlFile()
        {
            if (File.Exists(this.m_strInstallerXMLFilePath))
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(this.m_strInstallerXMLFilePath);
                XmlElement xRootEl = xDoc.DocumentElement;

                if (xRootEl != null)
                {
                    XmlNode xJobGUID = xRootEl.SelectSingleNode("DRARINIX_DownloadGUID");

                    if (xJobGUID != null)
                    {
                        string sValue = xJobGUID.InnerText;

                        if (sValue.Length > 0)
                        {
                            try
                            {
                                return new Guid(sValue);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Rounds the size to one decimal place (midpoint to even by default), then shows
        /// ceil(size*4/60) to ceil(size*8/60) minutes. Example: 45 MB gives "3 - 6 MIN." and 12.3
        /// MB gives "1 - 2 MIN.".
        /// </summary>
        private void SetFileSizeAndTime(double dTotalDownloadSize)
        {
            dTotalDownloadSize = Math.Round(dTotalDownloadSize, 1);
            double dDownloadTimeLow = (Math.Ceiling((dTotalDownloadSize * 4) / 60.0));
            double dDownloadTimeHigh = (Math.Ceiling((dTotalDownloadSize * 8) / 60.0));
            // A zero lower bound, from a size of 0 or one that rounds to 0, becomes "1 - 2". Equal
            // bounds are widened: 7.5 MB gives 1 and 1, shown as "1 - 2".
            if(dDownloadTimeLow == 0)
            {
                dDownloadTimeLow = dDownloadTimeLow + 1;
                dDownloadTimeHigh = dDownloadTimeLow + 1;
            }
            else if(dDownloadTimeLow == dDownloadTimeHigh)
            {
                dDownloadTimeHigh = dDownloadTimeHigh + 1;
            }
            // Formatting uses the current culture, so the decimal separator follows the calling
            // thread's culture.
            string sFileSizeText = dTotalDownloadSize.ToString() + " MB";
            string sDownloadTime = dDownloadTimeLow.ToString() + " - " + dDownloadTimeHigh.ToString() + " MIN.";

            SetUpdateDownloadSizeText(sFileSizeText);
            SetUpdateDownloadTimeText(sDownloadTime);
        }

        /// <summary>
        /// Runs on the check worker. It asks the main application for its local XML and lets the
        /// manager fill m_ComponentList.
        /// </summary>
        public UPDATE_MESSAGE_NEW CheckForAddRemoveComp()
        {
            return ObjUpdateManager.CollectComponentsDetailsForAddRemove(m_pMainApp.CreateApplicationLocalXml() ,ref this.m_ComponentList, CustomCompName);
        }

        /// <summary>
        /// Runs on the check worker. It asks the main application for its local XML and lets the
        /// manager fill m_UpdateList.
        /// </summary>
        public UPDATE_MESSAGE_NEW CheckUpdate_New()
        {
            return ObjUpdateManager.IsUpdateAvailable(m_pMainApp.CreateApplicationLocalXml(), ref this.m_UpdateList);
        }

        /// <summary>
        /// Called after GetModifiedAddRemoveComponentList has set the add/remove flags. The Next
        /// handler treats UPDATE_AVAILABLE from here as pending updates that block add/remove.
        /// </summary>
        public UPDATE_MESSAGE_NEW GetDetailListOfComponentForAddRemove()
        {
            return ObjUpdateManager.GetDetailsOfAddRemoveComponents(m_pMainApp.CreateApplicationLocalXml(), ref this.m_ComponentList, ref this.m_UpdateList);
        }
        
        /// <summary>
        /// Closes the wizard and starts DownloadWorker, whose completion creates the update
        /// document. This is skipped when the type is FIX_COMPONENTS. Returns m_UpdateMessage,
        /// which the calls in this class discard.
        /// </summary>
        public UPDATE_MESSAGE_NEW StartDownloadThread()
        {
            // Applies only to a specific release year, a non-major update, no uninstaller XML and
            // an OS major version below 6. Next is then disabled, and unless the app was launched
            // for a command-line major update, Diagnostics may switch the type to FIX_COMPONENTS
            // so that no download starts.
            if ((m_pMainApp as ApplicationBase).GetApplicationYearofRelease() == "2021" && m_UpdateType != UPDATE_TYPE.MAJOR_UPDATE && !File.Exists(m_strUninstallerXMLFilePath) && IsOpSysWinXP())
            {
                drarinixButtonNext.Enabled = false;
                if (!((ApplicationBase)m_pMainApp).IsAppFromCmdLineForMajUpdate)
                {
                    Diagnostics();
                }

            }
            if (m_UpdateType != UPDATE_TYPE.FIX_COMPONENTS)
            {
                // The form is closed first. The document is created later by
                // DownloadWorker_RunWorkerCompleted.
                this.Close();
                // DownloadWorker
                DownloadWorker = new BackgroundWorker();
                DownloadWorker.DoWork += new DoWorkEventHandler(DownloadWorker_DoWork);
                DownloadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DownloadWorker_RunWorkerCompleted);
                DownloadWorker.WorkerSupportsCancellation = true;
                DownloadWorker.RunWorkerAsync();
            }
            return this.m_UpdateMessage;
        }

        /// <summary>
        /// Prefixes a space to match the designer text. The Paint handler strips the parentheses
        /// for the tooltip.
        /// </summary>
        public void SetUpdateAvailableContinueText(String updateAvailableContinueText)
        {
            if (updateAvailableContinueText == null)
            {
                return;
            }
            drarinixUpdateAvailableContinueLabel.Text = " " + updateAvailableContinueText;
        }

        #region Major Update

        /// <summary>
        /// Takes the notify URL and the offline flag from the last entry with a non-empty notify
        /// URL. Earlier matches are overwritten. Position 10 is the browser page.
        /// </summary>
        public void LoadMajorUpdateNotifyMsgTab()
        {
            string sMajorUpdateNotifyURL = "";
            foreach (SUpdateDetails UpdateDetails in m_UpdateList)
            {
                if (UpdateDetails.m_MajorupdateNotifyURL != "")
                {
                    sMajorUpdateNotifyURL = UpdateDetails.m_MajorupdateNotifyURL;
                    if(string.IsNullOrEmpty(UpdateDetails.m_strDownloadURL))
                    {
                        IsOfflineUpdate = true;
                    }
                    else
                    {
                        IsOfflineUpdate = false;
                    }
                } 
            }
            // A null URL passes the first test above but is stopped here, so the browser only
            // receives a non-empty address.
            if(!string.IsNullOrEmpty( sMajorUpdateNotifyURL)) 
            { 
            NewsWebBrowser.Url = new Uri(sMajorUpdateNotifyURL);
            }
            //set the tab selecteion accordingly   
            this.drarinixTabControl1.SelectedTab = this.drarinixTabControl1.Tabs[10];
           
        }

        #endregion

        #region Diagonistics
        /// <summary>
        /// Chains three steps: installed component names from the local XML, their download and
        /// product details from a freshly downloaded master XML, and the check of which products
        /// can no longer be opened.
        /// </summary>
        void Diagnostics()
        {
            System.Collections.ArrayList ComponentsInstalled = GetListOfInstalledCompnts();
            System.Collections.ArrayList MSIPath = GetMSIFileNameOfInstalledCompnts(ComponentsInstalled);
            // No details, including after a failed master download, leaves the update type and
            // list unchanged.
            if (MSIPath.Count > 0)
            {
                CheckMsiExists(MSIPath);

            }
        }

        /// <summary>
        /// Installed components whose Windows Installer product can no longer be opened (its cached
        /// package is gone) are downloaded again: they become the update list, and the wizard
        /// reports UPDATE_FIXCOMPONENTS. Zip packs are not Windows Installer products and are left.
        /// </summary>
        private void CheckMsiExists(System.Collections.ArrayList MsiDetails)
        {
            System.Collections.ArrayList FixList = new System.Collections.ArrayList();
            foreach (SUpdateDetails details in MsiDetails)
            {
                if (string.IsNullOrEmpty(details.m_ProductID))
                    continue;
                IntPtr hProduct;
                // Zero means the product opened. The handle only proves that and is closed at
                // once. Any other return code puts the entry on FixList.
                if (MsiOpenProduct(details.m_ProductID, out hProduct) == 0)
                {
                    MsiCloseHandle(hProduct);
                    continue;
                }
                FixList.Add(details);
            }
            // When every product opens, the list, type and message keep their previous values.
            if (FixList.Count > 0)
            {
                m_UpdateList = FixList;
                m_UpdateType = UPDATE_TYPE.FIX_COMPONENTS;
                m_UpdateMessage = UPDATE_MESSAGE_NEW.UPDATE_FIXCOMPONENTS;
            }
        }

        /// <summary>
        /// A component name is the first attribute of each DRARINIX_MGR node in the local XML.
        /// Nodes without attributes or with an empty first attribute are skipped. Only names that
        /// GeneralUtility reports as installed are returned.
        /// </summary>
        private System.Collections.ArrayList GetListOfInstalledCompnts()
        {
            System.Collections.ArrayList ComponentList = new System.Collections.ArrayList();
            System.Xml.XmlNodeList XmlnodeList = ((ApplicationBase)m_pMainApp).CreateApplicationLocalXml().SelectNodes("DRARINIX_List/DRARINIX_MGR");
            string sComponetName = "";
            System.Xml.XmlAttributeCollection DRARINIX_MGR_Attrb = null;
            for (int i = 0; i < XmlnodeList.Count; i++)
            {
                DRARINIX_MGR_Attrb = XmlnodeList[i].Attributes;
                if (DRARINIX_MGR_Attrb != null)
                {
                    if (DRARINIX_MGR_Attrb.Count > 0)
                    {
                        sComponetName = DRARINIX_MGR_Attrb[0].Value;
                        if (sComponetName != "")
                        {
                            ComponentList.Add(sComponetName);
                        }
                    }
                }
            }
            System.Collections.ArrayList Installed_ComponentList = new System.Collections.ArrayList();
            // Names are checked in XML order, and a name listed twice is returned twice if it is
            // installed.
            foreach (string ComponentName in ComponentList)
            {
                if (GeneralUtility.CheckComponentInstallStatus(ComponentName))
                {
                    Installed_ComponentList.Add(ComponentName);
                }
            }
            return Installed_ComponentList;

        }

        private System.Collections.ArrayList GetMSIFileNameOfInstalledCompnts(System.Collections.ArrayList ComponentsInstalled)
        {

            System.Collections.ArrayList MsiDetails = new System.Collections.ArrayList();
            System.Xml.XmlDocument CheckUpdate_XmlObj = new System.Xml.XmlDocument();

            string sMasterURLPath = ((ApplicationBase)m_pMainApp).GetApplicationMasterXmlUrlPath();

            // The master XML goes to the Update folder. Any older copy is deleted first, so only a
            // file from this download is parsed.
            string strDownloadPath = System.IO.Path.Combine(Application.StartupPath, "Update", "master.xml");
            DeleteFile(strDownloadPath);
            DownloaderHTTP UpdateDownloadObj = new DownloaderHTTP(strDownloadPath, sMasterURLPath);
            UPDATE_MESSAGE_NEW iRetVal = UpdateDownloadObj.StartDownload();
            // Any result other than UPDATE_DOWNLOAD_OVER returns an empty list.
            if (iRetVal == UPDATE_MESSAGE_NEW.UPDATE_DOWNLOAD_OVER)
            {
                CheckUpdate_XmlObj.Load(strDownloadPath);

                System.Xml.XmlNodeList XmlnodeList = CheckUpdate_XmlObj.SelectNodes("DRARINIX_List/DRARINIX_MGR");
                string sComponetName = "";
                System.Xml.XmlAttributeCollection DRARINIX_MGR_Attrb = null;
                for (int i = 0; i < XmlnodeList.Count; i++)
                {
                    DRARINIX_MGR_Attrb = XmlnodeList[i].Attributes;
                    if (DRARINIX_MGR_Attrb != null)
                    {
                        if (DRARINIX_MGR_Attrb.Count > 0)
                        {
                            sComponetName = DRARINIX_MGR_Attrb[0].Value;
                        }
                    }
                    // Only nodes whose first attribute is non-empty are considered. The reset at
                    // the end of each pass keeps a node without attributes from reusing the
                    // previous name.
                    if (sComponetName != "")
                    {

                        // ArrayList.Contains matches names exactly, including case.
                        if (ComponentsInstalled.Contains(sComponetName))
                        {
                            string sComponentDownloadPath = XmlnodeList[i].SelectSingleNode("MGR_DownloadURL").InnerText;

                            SUpdateDetails objMsiUpdateDetails = new SUpdateDetails();
                            objMsiUpdateDetails.m_ComponentName = sComponetName;
                            objMsiUpdateDetails.m_strDownloadURL = sComponentDownloadPath;

                            string ext = System.IO.Path.GetExtension(sComponentDownloadPath);
                            // Zip packs are kept with no product ID. Other packages need a product
                            // ID from the local XML or they are dropped.
                            if (string.Compare(ext, ".zip", true) == 0)
                            {
                                MsiDetails.Add(objMsiUpdateDetails);
                            }
                            else
                            {

                                string sProductCode = GetProductIDByCompName(objMsiUpdateDetails.m_ComponentName);
                                objMsiUpdateDetails.m_ProductID = sProductCode;
                                if (objMsiUpdateDetails.m_ProductID != "")
                                {
                                    MsiDetails.Add(objMsiUpdateDetails);
                                }
                            }
                        }
                    }
                    sComponetName = "";
                }

                // The downloaded copy is deleted after parsing.
                DeleteFile(strDownloadPath);
            }
            return MsiDetails;
        }

        /// <summary>
        /// Only changes the start tab, so it must be called before the form loads.
        /// DRARINIXUpdateWizard_Load reads it.
        /// </summary>
        public void LoadFixComponentsDialog()
        {
            m_InitialTabIndex = UPDATE_TABINDEX.UPDATE_FIX_COMPONENTS;
        }

        /// <summary>
        /// The first local XML node whose first attribute equals the name decides the result: its
        /// MGR_PID text, or "" when that node has none or the text is empty. Later nodes with the
        /// same name are never consulted, and no match also gives "".
        /// </summary>
        private string GetProductIDByCompName(string ComponentName)
        {
            System.Xml.XmlNodeList XmlnodeList = ((ApplicationBase)m_pMainApp).CreateApplicationLocalXml().SelectNodes("DRARINIX_List/DRARINIX_MGR");

            for (int i = 0; i < XmlnodeList.Count; i++)
            {
                System.Xml.XmlAttributeCollection DRARINIX_MGR_Attrb = XmlnodeList[i].Attributes;
                if (DRARINIX_MGR_Attrb != null)
                {
                    if (DRARINIX_MGR_Attrb.Count > 0)
                    {
                        if (DRARINIX_MGR_Attrb[0].Value == ComponentName)
                        {

                            System.Xml.XmlNode ProductID = XmlnodeList[i].SelectSingleNode("MGR_PID");
                            if (ProductID != null && !ProductID.InnerText.Equals(""))
                            {
                                return ProductID.InnerText;
                            }
                            else
                            {
                                return "";
                            }
                        }
                    }
                }

            }
            return "";
        }

        /// <summary>
        /// Only a missing file is tolerated. Other errors from File.Delete reach the caller.
        /// </summary>
        private void DeleteFile(string Filename)
        {
            if (System.IO.File.Exists(Filename))
            {
                System.IO.File.Delete(Filename);
            }

        }

        #endregion Diagonistics
        /// <summary>
        /// Shared end of the download and FIX_COMPONENTS paths. It disables Finish, closes the
        /// wizard, and asks the main application to build an update document.
        /// </summary>
        private void CreateUpdateDocument()
        {
            drarinixButtonFinish.Enabled = false;
            this.Close();
            short nDocType = DOCUMENTTYPE.UPDATE;
            // Slot order is update type, download list, update list, mode, main application.
            // drarinixButtonPrev_Click fills the same slots in the same order.
            object[] pData = new object[5];
            pData[0] = m_UpdateType;
            pData[1] = DownloadList;
            pData[2] = m_UpdateList;
            pData[3] = m_iIsAddRemove;
            pData[4] = (ApplicationBase)this.m_pMainApp;

            IDocument pDoc = null;
            pDoc = m_pMainApp.CreateDocument(nDocType, pData);

            // With no document, nothing is added and the menu items stay as they were. A returned
            // document is shown through a cast to Form.
            if (pDoc != null)
            {
                m_pMainApp.AddDocument(pDoc);
                m_pMainApp.SetActiveDocument(pDoc);
                ((Form)pDoc).Show();
                if (ChangeMenuStatus != null)
                {
                    ChangeMenuStatus("Update Software", false);
                    ChangeMenuStatus("Add/Remove Components", false);
                }
            }

            // The custom-component arguments are kept for a command-line major update and cleared
            // otherwise.
            if (!((ApplicationBase)m_pMainApp).IsAppFromCmdLineForMajUpdate)
            {
                ((ApplicationBase)m_pMainApp).ClearCustomComponentArgs();
            }
        }

        /// <summary>
        /// Concatenates the disclaimer resources named by every update entry. Entries with an empty
        /// name, or whose resource cannot be loaded, add nothing. When the text is non-empty, the
        /// rich text box is filled and true is returned.
        /// </summary>
        private bool IsDisclaimerRequired()
        {
            bool IsDisclaimer = false;
            string DisclaimerText = null;
            for (int iCount = 0; iCount < m_UpdateList.Count; iCount++)
            {
                SUpdateDetails pUpdateList = (SUpdateDetails)m_UpdateList[iCount];
                if (pUpdateList.m_DisclaimerFile.Length > 0)
                {
                    System.IO.StreamReader DisclaimerFile = LoadDisclaimerTextFile(pUpdateList.m_DisclaimerFile);

                    if (DisclaimerFile != null)
                    {
                        // null += string gives the string itself, so the first readable resource
                        // starts the text, and later ones follow with no separator.
                        DisclaimerText += DisclaimerFile.ReadToEnd();
                    }
                }
            }
            if ((DisclaimerText != null) && (DisclaimerText.Length > 0))
            {
                IsDisclaimer = true;
                drarinixDisclaimerRichTextBox.Text = DisclaimerText;

            }
            return IsDisclaimer;
        }
        /// <summary>
        /// Resolves the name against the main application's assembly resources. Any failure,
        /// including a missing resource stream, returns null.
        /// </summary>
        private System.IO.StreamReader LoadDisclaimerTextFile(string FileName)
        {
            System.Reflection.Assembly Assembly = ((ApplicationBase)m_pMainApp).pAssembly;

            String MLResourceName = "";
            try
            {
                MLResourceName = GeneralUtility.GetManifestResourceName(Assembly, FileName);
                return new System.IO.StreamReader(Assembly.GetManifestResourceStream(MLResourceName));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Prev acts as "Yes" only at position 2, the resume page. There it resumes by building the
        /// update document directly, without DownloadWorker. Unlike CreateUpdateDocument, it
        /// neither activates nor shows the document.
        /// </summary>
        private void drarinixButtonPrev_Click(object sender, EventArgs e)
        {
            if (drarinixTabControl1.SelectedTab.Index == 2)
            {
                this.Close();
                this.DialogResult = DialogResult.OK;
                short nDocType = DOCUMENTTYPE.UPDATE;
                object[] pData = new object[5];
                pData[0] = m_UpdateType;
                pData[1] = DownloadList;
                pData[2] = m_UpdateList;
                pData[3] = m_iIsAddRemove;
                pData[4] = (ApplicationBase)this.m_pMainApp;

                IDocument pDoc = null;
                pDoc = m_pMainApp.CreateDocument(nDocType, pData);

                if (pDoc != null)
                {
                    m_pMainApp.AddDocument(pDoc);
                    if (ChangeMenuStatus != null)
                    {
                        ChangeMenuStatus("Update Software", false);
                        ChangeMenuStatus("Add/Remove Components", false);
                    }
                }
            }
        }

        /// <summary>
        /// Moves forward from the current page. Every case keys on the same cast of the tab
        /// position.
        /// </summary>
        private void drarinixButtonNext_Click(object sender, EventArgs e)
        {
            UPDATE_TABINDEX ActiveTabIndex = (UPDATE_TABINDEX)drarinixTabControl1.SelectedTab.Index;
            switch (ActiveTabIndex)
            {
                case UPDATE_TABINDEX.UPDATE_MANUAL:
                    {
                        // Position 3 is the connecting page, and selecting it starts the server
                        // check.
                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[3];
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_AUTO:
                    {
                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[3];
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_RESUME:

                    {
                        m_UpdateType = UPDATE_TYPE.MANUAL_UPDATE;
                        // "No" on the resume page cancels the pending job when its GUID can be
                        // read, removes the installer XML, and starts a fresh check as a manual
                        // update.
                        Guid jobGuid = GetJobGuidFromInstallerXmlFile();

                        if (jobGuid != Guid.Empty)
                        {
                            DRARINIXUpdate.CancelJobUsingGuid(jobGuid);
                        }

                        if (File.Exists(this.m_strInstallerXMLFilePath))
                        {
                            File.Delete(this.m_strInstallerXMLFilePath);
                        }


                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[3];
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_AVAILABLE:
                    {
                        StartDownloadThread();
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_LATEST_OR_FORCE_UPDATE:
                    {
                        // Downloads when there are updates or an uninstaller XML exists; otherwise
                        // the wizard just closes.
                        if (m_UpdateList.Count > 0 || File.Exists(this.m_strUninstallerXMLFilePath))
                        {
                            StartDownloadThread();
                        }
                        else
                        {
                            this.Close();
                        }
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_ADD_REMOVE_COMP_LIST:
                case UPDATE_TABINDEX.UPDATE_ADD_CUSTOMCOMPONENT:
                case UPDATE_TABINDEX.UPDATE_DISCLAIMER:
                    {
                        string SBarLatest_Add_Remove = "";
                        // The disclaimer page skips straight to the rights check. The other two
                        // pages first record the user's ticks and fetch details.
                        if (ActiveTabIndex != UPDATE_TABINDEX.UPDATE_DISCLAIMER)
                        {
                            GetModifiedAddRemoveComponentList();
                            UPDATE_MESSAGE_NEW retRemoveVal = GetDetailListOfComponentForAddRemove();
                            // Pending updates block add/remove: the user is told on the "not
                            // available" page and the custom-component arguments are cleared.
                            if (retRemoveVal == UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE)
                            {
                                m_bIsShowNext = false;
                                SBarLatest_Add_Remove = "Updates are avaliable for the installed components. Update before proceding to Add/Remove components. To update click Configure->Update Software.";
                                SetUpdateLatestText(SBarLatest_Add_Remove);
                                drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[5];
                                ((ApplicationBase)m_pMainApp).ClearCustomComponentArgs();
                                break;
                            }
                            else if (IsDisclaimerRequired())
                            {
                                drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[14];
                                break;
                            }
                        }

                        if (m_UpdateList.Count > 0 || File.Exists(this.m_strUninstallerXMLFilePath))
                        {
                            // Without administrator rights nothing downloads. Leftovers of a
                            // command-line major update are removed, and the message depends on
                            // the OS version.
                            if (IsUserAdmin())
                            {
                                //continue to show download UI 
                                if (m_UpdateList.Count > 0 || File.Exists(this.m_strUninstallerXMLFilePath))
                                {
                                    StartDownloadThread();
                                }
                                else
                                {
                                    this.Close();
                                }
                            }
                            else
                            {
                                //operating systems from Windows Vista onwards
                                if (!IsOpSysWinXP())
                                {
                                    ClearFilesForMajorUpdateFails();
                                    m_bIsShowNext = false;
                                    SBarLatest_Add_Remove = "This operation requires ADMINISTRATOR rights. Please login as administrator user and right click '" + ((ApplicationBase)m_pMainApp).GetApplicationName() + "' icon on your desktop and select 'Run as administrator'";
                                }
                                //Windows XP and older operating systems
                                else
                                {
                                    ClearFilesForMajorUpdateFails();
                                    m_bIsShowNext = false;
                                    SBarLatest_Add_Remove = "This operation requires administrator privileges. Please contact your system administrator.";
                                }
                                SetUpdateLatestText(SBarLatest_Add_Remove);
                                drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[5];
                                ((ApplicationBase)m_pMainApp).ClearCustomComponentArgs();
                                break;
                            }

                        }
                        else
                        {
                            this.Close();
                        }
                    }
                    break;

                case UPDATE_TABINDEX.UPDATE_MAJOR_NOTIFICATION_MSG:
                    {

                        // Offline major updates have Next hidden, so a click here does nothing.
                        if (!IsOfflineUpdate)
                        {
                            this.m_UpdateType = UPDATE_TYPE.MAJOR_UPDATE;
                            StartDownloadThread();
                        }
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_FIX_COMPONENTS:
                    {
                        // FIX_COMPONENTS: no downloads and mode 0, then the update document is
                        // created directly without DownloadWorker.
                        m_UpdateType = UPDATE_TYPE.FIX_COMPONENTS;
                        DownloadList = new System.Collections.ArrayList();
                        m_iIsAddRemove = 0;
                        this.Close();
                        CreateUpdateDocument();
                    }
                    break;
            }
        }

        /// <summary>
        /// Cancels or closes depending on the page. SelectedTabChanged labels Finish as Cancel or
        /// Close.
        /// </summary>
        private void drarinixButtonFinish_Click(object sender, EventArgs e)
        {
            UPDATE_TABINDEX ActiveTabIndex = (UPDATE_TABINDEX)drarinixTabControl1.SelectedTab.Index;
            switch (ActiveTabIndex)
            {
                case UPDATE_TABINDEX.UPDATE_CONNECTION:
                    {
                        // CancelAsync only sets CancellationPending, which DoWork reads after the
                        // check returns. CancelUpdate asks the manager itself to stop.
                        this.UpdateCheckWorker.CancelAsync();
                        this.ObjUpdateManager.CancelUpdate();
                        this.Close();
                        this.DialogResult = DialogResult.Cancel;
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_IMAGE_DOWNLOAD:
                    {
                        // Assumes StartDownloadThread has already created DownloadWorker.
                        this.DownloadWorker.CancelAsync();
                        this.Close();
                        this.DialogResult = DialogResult.Cancel;
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_MANUAL:
                case UPDATE_TABINDEX.UPDATE_AUTO:
                case UPDATE_TABINDEX.UPDATE_RESUME:
                case UPDATE_TABINDEX.UPDATE_AVAILABLE:
                case UPDATE_TABINDEX.UPDATE_LATEST_OR_FORCE_UPDATE:
                case UPDATE_TABINDEX.UPDATE_PREREQUISITE:
                case UPDATE_TABINDEX.UPDATE_SESSON_ERROR:
                case UPDATE_TABINDEX.UPDATE_MAJOR_NOTIFICATION_MSG:
                case UPDATE_TABINDEX.UPDATE_FIX_COMPONENTS_WIN7:
                    // These pages simply end with DialogResult OK.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    break;
                case UPDATE_TABINDEX.UPDATE_ADD_REMOVE_COMP_LIST:
                case UPDATE_TABINDEX.UPDATE_ADD_CUSTOMCOMPONENT:
                case UPDATE_TABINDEX.UPDATE_DISCLAIMER:
                    {
                        // Add/remove pages also remove command-line major-update leftovers and
                        // clear the custom-component arguments before closing with Cancel.
                        ObjUpdateManager.CancelUpdate();
                        ClearFilesForMajorUpdateFails();
                        ((ApplicationBase)m_pMainApp).ClearCustomComponentArgs();
                        this.Close();
                        this.DialogResult = DialogResult.Cancel;
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_FIX_COMPONENTS:
                case UPDATE_TABINDEX.UPDATE_ADMIN_RIGHTS_REQUIRED:
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Skipped when there is no name, or when it already equals the literal default name
        /// exactly. That comparison is case-sensitive.
        /// </summary>
        private void ChangeApplicationName()
        {
            {
                if (productName == null)
                {
                    return;
                }

                if (productName == "EnSuite")
                {
                    return;
                }

                ChangeLabelText(drarinixUpdateRequestLabel);
                ChangeLabelText(drarinixAutoUpdateLabel);
                ChangeLabelText(drarinixUpdateAvailableLabel);
                ChangeLabelText(drarinixUpdateLatestlinkLabel);
                ChangeLabelText(drarinixLinkLabel4);
                ChangeLabelText(drarinixLinkLabel10);
                ChangeLabelText(drarinixNonAdminLbl);
            }
        }

        /// <summary>
        /// Accepts either label type: a DRARINIXLabel has its Text rewritten and a
        /// DRARINIXLinkLabel its Value; anything else is ignored. The replacement is case-sensitive
        /// and covers every occurrence.
        /// </summary>
        private void ChangeLabelText(object obj)
        {
            DRARINIXLabel lblConvert = obj as DRARINIXLabel;
            DRARINIXLinkLabel lblLinkConvert;

            if (lblConvert != null)
            {
                String sTempName = lblConvert.Text;
                string sCurrentlabel = sTempName.Replace("EnSuite", productName);
                lblConvert.Text = sCurrentlabel;

                return;
            }

            lblLinkConvert = obj as DRARINIXLinkLabel;
            if (lblLinkConvert != null)
            {

                String sTempName = lblLinkConvert.Value.ToString();
                string sCurrentlabel = sTempName.Replace("EnSuite", productName);
                lblLinkConvert.Value = sCurrentlabel;
            }
        }
        /// <summary>
        /// Runs on every repaint. The label text without parentheses becomes the error provider's
        /// message, which shows the blinking icon at the label's left with that text as its
        /// tooltip.
        /// </summary>
        private void drarinixUpdateAvailableContinueLabel_Paint(object sender, PaintEventArgs e)
        {
            updateErrorProvider.SetError(drarinixUpdateAvailableContinueLabel, drarinixUpdateAvailableContinueLabel.Text.Replace("(", "").Replace(")", ""));
        }

        #region Code for Add and remove list updation

        /// <summary>
        /// Appends one row per component without clearing, so rows match m_ComponentList by index
        /// only while the view starts empty. Rows are ticked for installed components and show the
        /// size.
        /// </summary>
        private void UpdateAddRemoveComplist()
        {
            for (int iCount = 0; iCount < m_ComponentList.Count; iCount++)
            {
                ListViewItem lviItem = new ListViewItem(((UpdateManager.CompoententsList)m_ComponentList[iCount]).ComponentName);
                lviItem.Checked = ((UpdateManager.CompoententsList)m_ComponentList[iCount]).IsInstalled;
                double componentSize = ((UpdateManager.CompoententsList)m_ComponentList[iCount]).Size;
                lviItem.SubItems.Add(componentSize.ToString());
                // The handler is detached while adding, so a pre-ticked row does not set off
                // dependency ticking.
                ccecompaddremoveListView.ItemChecked -= new ItemCheckedEventHandler(ccecompaddremoveListView_ItemChecked);
                ccecompaddremoveListView.Items.Add(lviItem);
                ccecompaddremoveListView.ItemChecked += new ItemCheckedEventHandler(ccecompaddremoveListView_ItemChecked);
            }
        }

        /// <summary>
        /// Pairs row i with m_ComponentList[i]. Ticked but not installed becomes AddRemove 1,
        /// unticked but installed becomes 2, and unchanged rows keep their value. Example: an
        /// uninstalled component ticked by the user is marked 1.
        /// </summary>
        private void GetModifiedAddRemoveComponentList()
        {
            ListView.ListViewItemCollection Items = ccecompaddremoveListView.Items;
            for (int iCount = 0; iCount < Items.Count; iCount++)
            {
                UpdateManager.CompoententsList ComponentVar = new UpdateManager.CompoententsList();
                ComponentVar = (UpdateManager.CompoententsList)m_ComponentList[iCount];
                if (Items[iCount].Checked && !((UpdateManager.CompoententsList)m_ComponentList[iCount]).IsInstalled)
                {
                    ComponentVar.AddRemove = 1; //Add

                }
                else if (!Items[iCount].Checked && ((UpdateManager.CompoententsList)m_ComponentList[iCount]).IsInstalled)
                {
                    ComponentVar.AddRemove = 2; //Remove
                }
                else
                {
                    continue;
                }
                // The modified copy replaces the entry at the same position, which keeps the index
                // pairing.
                m_ComponentList.RemoveAt(iCount);
                m_ComponentList.Insert(iCount, (object)ComponentVar);
            }
        }

        /// <summary>
        /// Finds the custom component by case-insensitive name. Only if it is not installed, it
        /// marks it 1 and also marks 1 its uninstalled dependents, matched exactly against
        /// AddDependentList, updating the size and time labels as sizes are added.
        /// </summary>
        private void GetCustomComponentWithDependentsDetails()
        {
            for (int iCount = 0; iCount < m_ComponentList.Count; iCount++)
            {
                UpdateManager.CompoententsList ComponentVar = new UpdateManager.CompoententsList();
                ComponentVar = (UpdateManager.CompoententsList)m_ComponentList[iCount];

                if (CustomCompName.ToLower() == ComponentVar.ComponentName.ToString().ToLower())
                {
                    if (!ComponentVar.IsInstalled)
                    {
                        ComponentVar.AddRemove = 1; //Add
                        m_ComponentList.RemoveAt(iCount);
                        m_ComponentList.Insert(iCount, (object)ComponentVar);

                        for (int iCountDependent = 0; iCountDependent < ComponentVar.AddDependentList.Count; iCountDependent++)
                        {
                            for (int AddCount = 0; AddCount < m_ComponentList.Count; AddCount++)
                            {
                                UpdateManager.CompoententsList ComponentEachVar = new UpdateManager.CompoententsList();
                                ComponentEachVar = (UpdateManager.CompoententsList)m_ComponentList[AddCount];

                                if (ComponentVar.AddDependentList.Contains(ComponentEachVar.ComponentName))
                                {
                                    if (!ComponentEachVar.IsInstalled)
                                    {
                                        ComponentEachVar.AddRemove = 1;
                                        ComponentVar.Size += ComponentEachVar.Size;
                                        SetFileSizeAndTime(ComponentVar.Size);
                                        m_ComponentList.RemoveAt(AddCount);
                                        m_ComponentList.Insert(AddCount, (object)ComponentEachVar);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets the app domain's principal policy so Thread.CurrentPrincipal is a WindowsPrincipal,
        /// then checks the built-in Administrators role. Any exception counts as not admin. Under
        /// UAC, a non-elevated process of an administrator account is not in that role.
        /// </summary>
        private Boolean IsUserAdmin()
        {
            System.Threading.Thread.GetDomain().SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal CurrentUser = (WindowsPrincipal)System.Threading.Thread.CurrentPrincipal;
            try
            {
                // Check for administrators role
                if (CurrentUser.IsInRole(WindowsBuiltInRole.Administrator) == false)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// A major version below 6 counts as XP or older: 5.1 returns true, while 6.0 and later
        /// return false.
        /// </summary>
        private Boolean IsOpSysWinXP()
        {
            int majorVerion = Environment.OSVersion.Version.Major;
            if (majorVerion < 6) //Considering XP as OS less than 6.0
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// For each dependent name, the first row with exactly that text gets the state. Setting
        /// Checked raises ItemChecked for that row, so its own dependents are then processed.
        /// </summary>
        private void CheckForDependency(System.Collections.ArrayList dependentDetails, bool IsChecked)
        {
            int iDependentCount = dependentDetails.Count;

            for (int iCount = 0; iCount < iDependentCount; iCount++)
            {
                for (int iItemCount = 0; iItemCount < ccecompaddremoveListView.Items.Count; iItemCount++)
                {
                    if (ccecompaddremoveListView.Items[iItemCount].Text == dependentDetails[iCount].ToString())
                    {
                        ccecompaddremoveListView.Items[iItemCount].Checked = IsChecked;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Ticking a row ticks its AddDependentList, and unticking unticks its RemoveDependentList.
        /// The first component with exactly the row's text is used, and rows with empty text are
        /// ignored.
        /// </summary>
        private void ccecompaddremoveListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            String strComponent = e.Item.Text;
            if (strComponent == String.Empty)
            {
                return;
            }

            for (int i = 0; i < this.m_ComponentList.Count; i++)
            {
                if (((UpdateManager.CompoententsList)m_ComponentList[i]).ComponentName == strComponent)
                {
                    if (e.Item.Checked)
                    {
                        CheckForDependency(((UpdateManager.CompoententsList)m_ComponentList[i]).AddDependentList, true);
                    }
                    else
                    {
                        CheckForDependency(((UpdateManager.CompoententsList)m_ComponentList[i]).RemoveDependentList, false);
                    }
                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Downloads the master XML to the Update folder, takes the MGR_FULLPACK of the first BASE
        /// component that has one, and opens it with the system's default handler. A failed
        /// download or a missing URL does nothing.
        /// </summary>
        private void drarinixBtnDownload_Click(object sender, EventArgs e)
        {
            const string MASTER_XML = "master.xml";
            string sMasterDownloadPath = Path.Combine(Application.StartupPath, "Update", MASTER_XML);

            //Delete the local file if it exists.
            DeleteFile(sMasterDownloadPath);

            //Download the master.xml
            DownloaderHTTP UpdateDownloadObj = new DownloaderHTTP(sMasterDownloadPath, m_pMainApp.GetApplicationMasterXmlUrlPath());
            UPDATE_MESSAGE_NEW iDownloadRetVal = UpdateDownloadObj.StartDownload();
            if (iDownloadRetVal != UPDATE_MESSAGE_NEW.UPDATE_DOWNLOAD_OVER)
            {
                return;
            }

            XmlDocument LatestMasterDoc = new XmlDocument();
            LatestMasterDoc.Load(sMasterDownloadPath);

            XmlNodeList xnlList = LatestMasterDoc.SelectNodes("DRARINIX_List/DRARINIX_MGR");
            //For getting the base component read the component which contain tag MGR_Category = BASE
            //Using the respective url on related browser download the base component.
            var baseDwnldURL = "";
            for (int iCount = 0; iCount < xnlList.Count; iCount++)
            {
                var sCategory =xnlList[iCount].SelectSingleNode("MGR_Category").InnerText;
              
                if (sCategory == "BASE")
                {
                    if (xnlList[iCount].SelectSingleNode("MGR_FULLPACK") != null)
                    {
                        baseDwnldURL = xnlList[iCount].SelectSingleNode("MGR_FULLPACK").InnerText;
                        break;
                    }
                }
            }
            
            //Redirect to download URL on browser.
            try
            {
                Uri baseDwnldUri;
                // Only absolute http or https addresses are opened. Errors from starting the
                // handler are ignored.
                if (Uri.TryCreate(baseDwnldURL, UriKind.Absolute, out baseDwnldUri) &&
                    (baseDwnldUri.Scheme == Uri.UriSchemeHttp || baseDwnldUri.Scheme == Uri.UriSchemeHttps))
                {
                    System.Diagnostics.Process.Start(baseDwnldUri.AbsoluteUri);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads a component pack chosen by the user and validates it. It checks the pack's names
        /// against the current list and the manager's custom-component info, adds the valid ones as
        /// ticked rows, and presses Next.
        /// </summary>
        private void CCInstButton_Click(object sender, EventArgs e)
        {
            
            OpenFileDialog FileDialogBrowser = new OpenFileDialog();
            
            string sCustomComponentPath = null;
            ArrayList Components = new ArrayList();
            ArrayList AddedComponents = new ArrayList();
            FileDialogBrowser.Title = "File Open dialog";
            FileDialogBrowser.Filter = "Installation file (*.escomp)|*.escomp|All files (*.*)|*.*";

            DialogResult retVal = FileDialogBrowser.ShowDialog();
            sCustomComponentPath = FileDialogBrowser.FileName;
            String fileBrowsed = Path.GetFileName(sCustomComponentPath);
            // A cancelled dialog leaves FileName empty and returns here.
            if (sCustomComponentPath.Length <= 0)
            {
                return;
            }

            string strcustomCompName = null;

            try
            {
                System.IO.FileStream CustomComponentPath = new System.IO.FileStream(sCustomComponentPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                if (CustomComponentPath.CanRead == true)
                {
                    // Validation reads only the first 80 bytes. Each byte minus 40 becomes one
                    // character, and both markers must appear when compared in lower case.
                    byte[] Byte = new byte[80];
                    CustomComponentPath.Read(Byte, 0, 80);
                    char[] Char = new char[80];

                    for (int i = 0; i < Byte.GetLength(0); i++)
                    {
                        Char[i] = (char)(Byte[i] - 40);
                    }
                    string strtemp = new string(Char);

                    // Checking for valid file
                    if (!(strtemp.ToLower().Contains("xml-ccecomponents")) || !(strtemp.ToLower().Contains("<drarinix_list>")))
                    {
                        LorlaLio.GeneralUI.ActivateErrorMsgWnd(this, "Add Component", "Invalid File", fileBrowsed + " is not a valid installation file. Please select a valid installation file received from your software vendor.");
                        Byte = null;
                        Char = null;
                        CustomComponentPath.Close();
                        return;
                    }

                    CustomComponentPath.Position = 0; //bcos previoulsy we read that buffer

                    // The whole file goes through the same transform and must form XML whose
                    // DRARINIX_List/MGR_Component nodes give the names. Empty nodes are skipped.
                    int nLength = (int)CustomComponentPath.Length;
                    Byte = new byte[nLength];
                    CustomComponentPath.Read(Byte, 0, nLength);
                    Char = new char[nLength];

                    for (int i = 0; i < Byte.GetLength(0); i++)
                    {
                        Char[i] = (char)(Byte[i] - 40);
                    }
                    strcustomCompName = new string(Char);
                    if (Byte != null)
                    {
                        Byte = null;
                    }

                    if (Char != null)
                    {
                        Char = null;
                    }
                }
                else
                {
                    LorlaLio.GeneralUI.ActivateErrorMsgWnd(this, "Add Component", "Invalid File", fileBrowsed + " is not a valid installation file. Please select a valid installation file received from your software vendor.");
                    strcustomCompName = null;
                }
                CustomComponentPath.Close();

                if (strcustomCompName.Length <= 0)
                {
                    return;
                }

                XmlDocument CustomComponentXMLDoc = new XmlDocument();
                CustomComponentXMLDoc.LoadXml(strcustomCompName);
                XmlNodeList XmlNodeLists = CustomComponentXMLDoc.SelectNodes("DRARINIX_List/MGR_Component");
                for (int ipathCount = 0; ipathCount < XmlNodeLists.Count; ipathCount++)
                {
                    if (XmlNodeLists[ipathCount].InnerText.Length > 0)
                    {
                        Components.Add(XmlNodeLists[ipathCount].InnerText);
                    }
                }
            }
            catch
            {
                // Any read or XML error shows the same invalid-file message and stops.
                LorlaLio.GeneralUI.ActivateErrorMsgWnd(this, "Add Component", "Invalid File", fileBrowsed + " is not a valid installation file. Please select a valid installation file received from your software vendor.");
                Components.Clear();
                strcustomCompName = null;
                return;
            }

            if (Components.Count <= 0)
            {
                return;
            }
            // AddedComponents starts as a copy and loses every name already in m_ComponentList,
            // compared case-insensitively. If every name was already there, the user is told and
            // nothing is added.
            AddedComponents = (ArrayList)Components.Clone();
            if (retVal == DialogResult.OK)
            {
                ArrayList alreadyInstalledComponents = new ArrayList();
                for (int iCount = 0; iCount < Components.Count; iCount++)
                {
                    for (int iEachCount = 0; iEachCount < m_ComponentList.Count; iEachCount++)
                    {
                        if (((UpdateManager.CompoententsList)m_ComponentList[iEachCount]).ComponentName.ToLower() == (Components[iCount]).ToString().ToLower())
                        {
                            AddedComponents.Remove(Components[iCount]);
                            alreadyInstalledComponents.Add(Components[iCount]);
                        }
                    }
                }

                if (alreadyInstalledComponents.Count > 0)
                {
                    string componentList = "";
                    for (int iCount = 0; iCount < alreadyInstalledComponents.Count; iCount++)
                    {
                        if (componentList.Length > 0)
                        {
                            componentList = componentList + ", " + (string)alreadyInstalledComponents[iCount];
                        }
                        else
                        {
                            componentList = (string)alreadyInstalledComponents[iCount];
                        }

                    }

                    if (Components.Count == alreadyInstalledComponents.Count)
                    {
                        LorlaLio.GeneralUI.ActivateErrorMsgWnd(this, "Add Component", "Component Already Installed", "'" + componentList + "' component(s) are already installed in this computer.");
                        AddedComponents.Clear();
                        Components.Clear();
                        alreadyInstalledComponents.Clear();
                        return;
                    }
                }
                alreadyInstalledComponents.Clear();
            }
            else
            {
                return;
            }
            ArrayList custCompAllInfo = new ArrayList();
            ArrayList invalidComponents = new ArrayList();
            ArrayList validComponents = new ArrayList();

            //Get the information about custom components from master.xml
            custCompAllInfo = ObjUpdateManager.GetCompleteCustCompInfo();

            //Check if the components are valid else show message
            for (int iCount = 0; iCount < AddedComponents.Count; iCount++)
            {
                // A remaining name is valid when the manager's custom-component info has it,
                // compared case-insensitively. Every matching entry is kept, and unmatched names
                // are reported.
                bool valid = false;
                for (int iEach = 0; iEach < custCompAllInfo.Count; iEach++)
                {
                    if (((UpdateManager.CompoententsList)custCompAllInfo[iEach]).ComponentName.ToLower() == (AddedComponents[iCount]).ToString().ToLower())
                    {
                        validComponents.Add(custCompAllInfo[iEach]);
                        valid = true;
                    }
                }

                if (!valid)
                {
                    //Show warning that component does not exist
                    invalidComponents.Add(AddedComponents[iCount]);
                }
            }

            string componentListName = null;
            if (invalidComponents.Count > 0)
            {
                for (int iCount = 0; iCount < invalidComponents.Count; iCount++)
                {
                    if (iCount == 0)
                    {
                        componentListName = (string)invalidComponents[iCount];
                    }
                    else
                    {
                        componentListName = componentListName + ", " + (string)invalidComponents[iCount];
                    }

                }
            }
            if (invalidComponents.Count > 0)
            {
                // All names invalid: an error is shown and the method stops. Mixed: a Yes/No
                // prompt lists both groups, and No stops.
                if (AddedComponents.Count == invalidComponents.Count)
                {
                    //show a warning Not a valid component for ensuite
                    LorlaLio.GeneralUI.ActivateErrorMsgWnd(this, "Add Component", "Invalid Component", "\"" + componentListName + " \" component(s) are not valid for " + productName);
                    invalidComponents.Clear();
                    Components.Clear();
                    AddedComponents.Clear();
                    return;

                }
                else
                {
                    //ask user if he wants to proceed with valid components
                    string ConfirmStr = "The selected installation file contains some valid and invalid components.<br/><br/>";
                    ConfirmStr += "Valid components found: ";
                    for (int iCount = 0; iCount < validComponents.Count; iCount++)
                    {
                        if (iCount == 0)
                        {
                            ConfirmStr += ((UpdateManager.CompoententsList)validComponents[iCount]).ComponentName;
                        }
                        else
                        {
                            ConfirmStr = ConfirmStr + ", " + ((UpdateManager.CompoententsList)validComponents[iCount]).ComponentName;
                        }

                    }
                    ConfirmStr += "<br/>Invalid components found: ";
                    for (int iCount = 0; iCount < invalidComponents.Count; iCount++)
                    {
                        if (iCount == 0)
                        {
                            ConfirmStr += (string)invalidComponents[iCount];
                        }
                        else
                        {
                            ConfirmStr = ConfirmStr + ", " + (string)invalidComponents[iCount];
                        }

                    }
                    ConfirmStr += "<br/><br/>";
                    ConfirmStr += "Click 'Yes' to proceed with installation of valid components<br/>";
                    ConfirmStr += "Click 'No' to cancel";

                    DialogResult retValue = LorlaLio.GeneralUI.ActivateErrorMsgWndWithYesNo(this, "Add Component", "Invalid Component(s)", ConfirmStr);
                    if (retValue == DialogResult.No)
                    {
                        invalidComponents.Clear();
                        Components.Clear();
                        AddedComponents.Clear();
                        return;
                    }
                }
            }
            // Each valid entry is appended to m_ComponentList and to the list view together,
            // keeping their index pairing. Example: a pack naming A, B and C, where A is already
            // listed, B is known and C is not, adds only B once the user answers Yes.
            if (validComponents.Count > 0)
            {
                for (int iCount = 0; iCount < validComponents.Count; iCount++)
                {
                    m_ComponentList.Add(validComponents[iCount]);

                    ListViewItem lviItem = new ListViewItem(((UpdateManager.CompoententsList)validComponents[iCount]).ComponentName);
                    lviItem.Checked = true;
                    lviItem.SubItems.Add(((UpdateManager.CompoententsList)validComponents[iCount]).Size.ToString());
                    ccecompaddremoveListView.Items.Add(lviItem);
                }
            }
            invalidComponents.Clear();
            Components.Clear();
            AddedComponents.Clear();
            custCompAllInfo.Clear();
            validComponents.Clear();
            // Pressing Next at once runs the add/remove path on the updated list.
            drarinixButtonNext.PerformClick();
        }

        /// <summary>
        /// Acts only for a command-line major update. It deletes installertemp/&lt;custom name
        /// without spaces&gt; if present ("My Comp" becomes "MyComp"), then clears the
        /// application's flag so later calls do nothing.
        /// </summary>
        private void ClearFilesForMajorUpdateFails()
        {
            if (((ApplicationBase)m_pMainApp).IsAppFromCmdLineForMajUpdate)
            {
                string DownloadedCustomComp = Path.Combine(Application.StartupPath, "installertemp", ((ApplicationBase)m_pMainApp).GetCustomComponentName().Replace(" ", ""));
                if (System.IO.File.Exists(DownloadedCustomComp))
                {
                    System.IO.File.Delete(DownloadedCustomComp);
                }
                ((ApplicationBase)m_pMainApp).IsAppFromCmdLineForMajUpdate = false;
            }
        }
    }
}
