/*
 * Checks a server for component updates, and for components the user can add or remove, by
 * downloading a master XML list and a state-info XML into a download folder and comparing them
 * with a local XML document of components. The list-taking constructor reads URLs, paths and mail
 * ids from its first entry. Each public check downloads the master file first, holds the local
 * document in m_LocalXMLDocument only while the comparison runs, and deletes the downloaded files
 * afterwards. A component counts as installed when a file named after it, without spaces, exists
 * in an installertemp folder under the startup path, and its installed state number is read from
 * that file. Results come back as UPDATE_MESSAGE_NEW values and, when
 * ServerConnectionEventUpdateManager has a handler, also as user-facing text. Removals are written
 * to an uninstaller XML file, and MergeLocalWithInstalledXMLFile copies installed component nodes
 * back into the local file.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using static DRARINIX.DocumentManager.DRARINIXUpdateWizard;
using System.Net;
using System.Threading;
using System.Runtime.InteropServices;
using DRARINIX.EnSuiteUIUtility;
using System.Net.NetworkInformation;
using System.Security.Principal;

namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Contains methods which are used to automatically update 
    /// an application 
    /// </summary>
    public partial class UpdateManager
    {
        #region Structure declarations
        
        /// <summary>
        /// String formed with this list will be compatible with MSI log mode
        /// </summary>
        private enum INSTALLLOGMODE
        {
            /// <summary>
            /// Each member is a single bit whose position is the type number held in the top byte
            /// of the matching INSTALLMESSAGE value. For ERROR, 0x01000000 &gt;&gt; 24 = 1, so
            /// INSTALLLOGMODE_ERROR = 1 &lt;&lt; 1 = 2. FATALEXIT gives 1 &lt;&lt; 0 = 1. Members
            /// can be ORed into a filter such as the messageFilter argument of MsiSetExternalUI.
            /// </summary>
            INSTALLLOGMODE_FATALEXIT	= (1 << ((int)INSTALLMESSAGE.FATALEXIT >> 24)	),
            INSTALLLOGMODE_ERROR		= (1 << ((int)INSTALLMESSAGE.ERROR >> 24)		),
            INSTALLLOGMODE_WARNING		= (1 << ((int)INSTALLMESSAGE.WARNING >> 24)		),
            INSTALLLOGMODE_USER			= (1 << ((int)INSTALLMESSAGE.USER >> 24)		),
            INSTALLLOGMODE_INFO			= (1 << ((int)INSTALLMESSAGE.INFO >> 24)		),
            INSTALLLOGMODE_RESOLVESOURCE = (1 << ((int)INSTALLMESSAGE.RESOLVESOURCE >> 24)	),
            INSTALLLOGMODE_OUTOFDISKSPACE = (1 << ((int)INSTALLMESSAGE.OUTOFDISKSPACE >> 24)	),
            INSTALLLOGMODE_ACTIONSTART	= (1 << ((int)INSTALLMESSAGE.ACTIONSTART >> 24)	),
            INSTALLLOGMODE_ACTIONDATA	= (1 << ((int)INSTALLMESSAGE.ACTIONDATA >> 24) 	),
            INSTALLLOGMODE_COMMONDATA	= (1 << ((int)INSTALLMESSAGE.COMMONDATA >> 24) 	),
            /// <summary>
            /// PROPERTYDUMP, VERBOSE and EXTRADEBUG take the same bits as PROGRESS, INITIALIZE and
            /// TERMINATE. For example, PROPERTYDUMP and PROGRESS are both 1 &lt;&lt; 10 = 1024, so
            /// the two cannot be told apart inside a mask.
            /// </summary>
            INSTALLLOGMODE_PROPERTYDUMP	= (1 << ((int)INSTALLMESSAGE.PROGRESS >> 24) 	),
            INSTALLLOGMODE_VERBOSE		= (1 << ((int)INSTALLMESSAGE.INITIALIZE >> 24) 	),
            INSTALLLOGMODE_EXTRADEBUG	= (1 << ((int)INSTALLMESSAGE.TERMINATE >> 24) 	),
            INSTALLLOGMODE_PROGRESS		= (1 << ((int)INSTALLMESSAGE.PROGRESS >> 24) 	),
            INSTALLLOGMODE_INITIALIZE	= (1 << ((int)INSTALLMESSAGE.INITIALIZE >> 24) 	),
            INSTALLLOGMODE_TERMINATE	= (1 << ((int)INSTALLMESSAGE.TERMINATE >> 24) 	),
            INSTALLLOGMODE_SHOWDIALOG	= (1 << ((int)INSTALLMESSAGE.SHOWDIALOG >> 24) 	),
        };
        
        /// <summary>
        /// String formed with this list will be compatible with MSI log mode
        /// </summary>
        private enum INSTALLMESSAGE
        {/* log enablement for each message type is done in the install
         * log enabling mode table, see MsiEnableLog and MsiEnableLogW */
            FATALEXIT				= 0x00000000,   /* premature termination, possibly fatal OS error or install engine fail */
            /// <summary>
            /// The values step by 0x01000000, so only the top byte differs between message types.
            /// PROGRESS at 0x0A000000 is type 10, and INSTALLLOGMODE turns that number into bit 10.
            /// </summary>
            ERROR					= 0x01000000,   /* formatted error message, user may ignore */
            WARNING					= 0x02000000,   /* formatted warning message, user may ignore */
            USER					= 0x03000000,   /* user request message, sent when the user is to make a decision */
            INFO					= 0x04000000,   /* informative message for log */
            FILESINUSE				= 0x05000000,   /* list of files in use that need to be replaced, sent only during install execution */
            RESOLVESOURCE			= 0x06000000,   /* request to determine a valid source location, sent only during install execution */
            OUTOFDISKSPACE			= 0x07000000,   /* insufficient disk space message, sent only during install execution */
            ACTIONSTART				= 0x08000000,   /* sent when a major install engine action is started */
            ACTIONDATA				= 0x09000000,   /* data record for an action, sent only during the install execution */
            PROGRESS				= 0x0A000000,   /* numeric progress data, sent only during the install execution */
            COMMONDATA				= 0x0B000000,   /* language ID for the UI, sequence of actions, column names, and export directory */
            INITIALIZE				= 0x0C000000,   /* sent when progress engine is initialized */
            TERMINATE				= 0x0D000000,   /* sent when progress engine is terminated */
            SHOWDIALOG				= 0x0E000000    /* sent before action data for a dialog, lParam is the handle to the dialog window */
        };

        /// <summary>
        /// INSTALLTYPE_DEFAULT			- patch resides on a local drive or is available via a URL.
        /// INSTALLTYPE_NETWORK_IMAGE	- patch resides on a network drive.
        /// INSTALLTYPE_SINGLE_INSTANCE	- patch applies to only one product that is currently advertised.
        /// </summary>
        private enum INSTALLTYPE
        {
            INSTALLTYPE_DEFAULT			= 0,
            INSTALLTYPE_NETWORK_IMAGE	= 1,
            INSTALLTYPE_SINGLE_INSTANCE	= 2
        };

        /// <summary>
        /// Identifies different levels of installation UI
        /// </summary>
        private enum INSTALLUILEVEL
        {
            /// <summary>
            /// Values 0 to 5 are exclusive levels, while 0x20, 0x40, 0x80 and 0x100 are separate
            /// bits that can be ORed onto a level. For example, BASIC | HIDECANCEL = 3 | 0x20 =
            /// 0x23.
            /// </summary>
            INSTALLUILEVEL_NOCHANGE		= 0,   // UI level is unchanged
            INSTALLUILEVEL_DEFAULT		= 1,   // default UI is used
            INSTALLUILEVEL_NONE			= 2,   // completely silent installation
            INSTALLUILEVEL_BASIC		= 3,   // simple progress only
            INSTALLUILEVEL_REDUCED		= 4,   // authored UI, wizard dialogs suppressed
            INSTALLUILEVEL_FULL			= 5,   // authored UI with wizards, progress, errors
            INSTALLUILEVEL_ENDDIALOG	= 0x80, // display success/failure dialog at end of install
            INSTALLUILEVEL_PROGRESSONLY	= 0x40, // display only progress dialog
            INSTALLUILEVEL_HIDECANCEL	= 0x20, // do not display the cancel button in basic UI
            INSTALLUILEVEL_SOURCERESONLY = 0x100 // force display of source resolution even if quiet
        };

        /// <summary>
        /// Structure represents list of Components that are installed as on date
        /// </summary>
        public struct UninstallComponentInfo
        {
            /// <summary>
            /// Filled by GetDetailsOfUninstallComp from the local document and written field by
            /// field into the uninstaller XML by WriteUninstallerXMLFile.
            /// </summary>
            public string ComponentName;  // for display purpose
            public string ComponentType;
            public string InstalledPath;  // installed full path
            public string CommandLineOptions;
            /// <summary>
            /// Holds the raw text of the local MGR_Restart node and is never parsed into a number,
            /// so the uninstaller XML gets exactly that text.
            /// </summary>
            public string IsRestartReq;
        }

        /// <summary>
        /// structure represents list of Components details
        /// </summary>
        public struct CompoententsList
        {
            /// <summary>
            /// One entry per non-BASE local component, built by GetListOfComponents. The caller
            /// later sets AddRemove before handing the list to GetDetailsOfAddRemoveComponents.
            /// </summary>
            public string ComponentName;   // for display purpose
            public string ComponentType;
            public bool IsInstalled;       // true when the installer file of the component exists locally
            /// <summary>
            /// GetListOfComponents always starts this at 0. GetDetailsOfAddRemoveComponents acts
            /// only on 1 (look up install details in the master) and 2 (queue for removal), and
            /// ignores every other value.
            /// </summary>
            public int AddRemove;          // 0 - means for download, 1- for add 2- for remove      
            public double Size;                // this size includes sum of all files something like original component
                                               // and for highlights ex: readme, release notes ect.	    
            public ArrayList AddDependentList;   // list of strings	    
            public ArrayList RemoveDependentList;  // list of strings
        };
        /// <summary>
        /// Installation record with a prerequisite flag, restart value, command-line options,
        /// installer path and name. None of the methods here read or fill it.
        /// </summary>
        public struct SInstallDetails
        {
            public bool m_IsPrerequisite;
            public uint m_RestartRequired;
            public string m_CommandLineOptions;
            public string m_InstallationFilePath;
            public string ComponentName;
        }
        #endregion 

        #region DLL Imports

        /// <summary>
        /// To display installer client UI, this function should be called before going to installer UI
        /// </summary>
        [DllImport("msi.dll")]
        static extern uint MsiSetExternalUI(UIHandlerDelegate handler, int messageFilter, IntPtr context);
        /// <summary>
        /// APplies patch only returns if system needs to be restarted to complete the operation
        /// </summary>
        [DllImport("msi.dll")]
        static extern uint MsiApplyPatch(string PatchPackagePath,string InstallPackage, INSTALLTYPE InstallTypeEnum, string CommandLineArguments);
        /// <summary>
        /// Installed the package specified like *.msi /l* /i /norestart /qn
        /// </summary>
        [DllImport("msi.dll")]
        static extern uint MsiInstallProduct(string product,string commandLine);
        /// <summary>
        /// Like the other msi.dll imports, this returns a Win32 result code as uint, where 0 means
        /// success.
        /// </summary>
        [DllImport("msi.dll")]
        static extern uint MsiCloseHandle(IntPtr handle);
        /// <summary>
        /// Takes one of the INSTALLUILEVEL values as an int and returns the level that was in
        /// effect before the call.
        /// </summary>
        [DllImport("msi.dll")]
        static extern uint MsiSetInternalUI(int uiLevel, IntPtr window);
        /// <summary>
        /// Closed all open handles
        /// </summary>
        [DllImport("msi.dll")]
        static extern uint MsiCloseAllHandles();
        
        #endregion
        #region Declarations
        /// <summary>
        /// Matches the callback shape MsiSetExternalUI expects, with the INSTALLMESSAGE type in the
        /// top byte of messageType. An instance handed to native code must stay referenced for as
        /// long as the installer may call it, or the garbage collector can reclaim it.
        /// </summary>
        public delegate int UIHandlerDelegate(IntPtr context,int messageType, string message);

        /// <summary>
        /// Raised with one ready-to-show message string. Every raise checks for null first, and
        /// CancelUpdate sets it to null, so no messages are sent after a cancel.
        /// </summary>
        public event ServerConnectionEventUpdateManager ServerConnectionEventUpdateManager;
        private string m_strApplicationName;
        /// <summary>
        /// Local target of the state-info download. The list constructor sets it to stateinfo.xml
        /// in the download folder, and CheckUpdateBasic replaces it with a timestamp-prefixed name.
        /// </summary>
        private string m_strStateInfoXmlFilePath;   
        private string m_strStateinfoXmlUrlPath;   
        /// <summary>
        /// Local target of the master download. GetListOfComponents, GetDetailsOfAddCompoents and
        /// GetInstalledComponentDetails all read the master from this path, so it must hold a
        /// completed download when they run.
        /// </summary>
        private string m_strMasterXmlFilePath;     
        private string m_strMasterXmlUrlPath;      
        /// <summary>
        /// Folder that receives every download and serves as the base for each computed download
        /// path. During DownloadFilesUsingWebClient it is also the process working directory.
        /// </summary>
        private string m_strDownloadFolderPath;
        private string m_strUninstallerXMLFilePath;
        /// <summary>
        /// Set by the public checks just before GetInstalledComponentDetails runs, and reset to
        /// null afterwards. GetInstalledComponentDetails reads its component nodes and needs it
        /// non-null.
        /// </summary>
        private XmlDocument m_LocalXMLDocument;
        private string m_SupportMailID = "";
        private string m_SalesMailID = "";
        /// <summary>
        /// Custom components found both locally and on the server, appended by GetListOfComponents.
        /// Only the list constructor creates it, so after the parameterless constructor it stays
        /// null. It is not cleared at the start of a scan, so repeated scans append to it.
        /// </summary>
        private ArrayList m_ComplCustCompInfoList;
        /// <summary>
        /// Copied from the first list entry. When true, the component named on the command line is
        /// reported as not installed, so it is offered again.
        /// </summary>
        private bool m_bFromCmdLine_MajUpdate;
        #endregion
        #region Constructor
        /// <summary>
        /// Leaves every path and URL null. Only CheckUpdateBasic sets its own URLs and folder, so
        /// that is the method meant to be used after this constructor.
        /// </summary>
        public UpdateManager()
        {
            m_LocalXMLDocument = null;
        }
        
        /// <summary>
        /// Only entry 0 is read, and further entries are ignored. An empty list throws
        /// ArgumentOutOfRangeException, and an entry that is not an UpdateManagerList fails the
        /// cast.
        /// </summary>
        internal UpdateManager(ArrayList ObjUpMgrList)
        {
            m_ComplCustCompInfoList = new ArrayList();
            m_strApplicationName = ((UpdateManagerList)ObjUpMgrList[0]).strApplicationName;
            m_strMasterXmlUrlPath = ((UpdateManagerList)ObjUpMgrList[0]).strMasterURLPath;
            m_strStateinfoXmlUrlPath = ((UpdateManagerList)ObjUpMgrList[0]).strStateInfoURLPath;
            m_strUninstallerXMLFilePath = ((UpdateManagerList)ObjUpMgrList[0]).strUninstallerXMLFilePath;
            m_SupportMailID = ((UpdateManagerList)ObjUpMgrList[0]).AppSupportMailID;
            m_SalesMailID = ((UpdateManagerList)ObjUpMgrList[0]).CompSalesMailID;
            // To check wether request is from commandline i.e Update id for specific custom comp
            m_bFromCmdLine_MajUpdate = ((UpdateManagerList)ObjUpMgrList[0]).bAppFromCmdLineForMajUpdate;
            m_strDownloadFolderPath = ((UpdateManagerList)ObjUpMgrList[0]).strDownloadPath;
            // The folder must exist before any download or save into it. CreateDirectory also
            // creates missing parent folders.
            if (!Directory.Exists(m_strDownloadFolderPath))
            {
                Directory.CreateDirectory(m_strDownloadFolderPath);
            }

            // The names are fixed, so two instances that share a download folder read and delete
            // each other's master and state-info files.
            m_strMasterXmlFilePath = Path.Combine(m_strDownloadFolderPath, "master.xml");
            m_strStateInfoXmlFilePath = Path.Combine(m_strDownloadFolderPath, "stateinfo.xml");
        }

        #endregion
        #region Utility

        /// <summary>
        /// This function gets the installer path to component.
        /// </summary>
        private string GetLocalInstallerFilePathForComp(string sCompName)
        {
            // Only spaces are removed and no extension is added. For example, "Report Viewer" maps
            // to <startup>\installertemp\ReportViewer, and the existence of that file decides
            // whether the component is installed.
            string sReplacedCompName = sCompName.Replace(" ", "");
            return Path.Combine(Application.StartupPath, "installertemp", sReplacedCompName);

        }

        /// <summary>
        /// This method gets the components that are available for add / remove
        /// </summary>
        public UPDATE_MESSAGE_NEW CollectComponentsDetailsForAddRemove(XmlDocument LocalXMLDocument, ref ArrayList componentArray, string CommandArgs)
        {
            // Whatever list the caller passed is replaced, so entries from earlier calls never
            // carry over.
            componentArray = new ArrayList();
            UPDATE_MESSAGE_NEW ApplicationUpdateStatus = UPDATE_MESSAGE_NEW.UPDATE_LATEST;

            // Downloading the Master XML is the first thing to do
            ApplicationUpdateStatus = this.DownloadMasterXMLFile();
            // On these download failures the partial or old master is removed before returning.
            // Any other non-success status falls through to GetListOfComponents, which does
            // nothing when the master file is absent.
            if (ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_NO_DOWNLOAD_LIST 
                || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_NO_INTERNET_CONNECTION 
                || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_WEBCLIENT_NOT_STARTED 
                || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_PROXY_INFORMATION_WRONG 
                || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR)
            {
                DeleteFile(this.m_strMasterXmlFilePath);
                return ApplicationUpdateStatus;
            }
            // Get the List of Components to be sent
            GetListOfComponents( ref componentArray, LocalXMLDocument, CommandArgs);
            // An empty list means either no non-BASE local components or a list cleared by
            // GetListOfComponents because a local component is missing on the server, and either
            // case is reported as UPDATE_UNKNOWN_ERROR. The master file is left on disk on
            // purpose: GetDetailsOfAddRemoveComponents reads it next and deletes it.
            if (componentArray.Count > 0)
            {
                ApplicationUpdateStatus = UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE;
            }
            else
            {
                ApplicationUpdateStatus = UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR;
            }
 
            return ApplicationUpdateStatus;
        }

        /// <summary>
        /// This method gets the components will are to be installed filled with all the details.
        /// </summary>
        public UPDATE_MESSAGE_NEW GetDetailsOfAddRemoveComponents(XmlDocument LocalXMLDocument, ref ArrayList componentArray, ref ArrayList AddComponentList)
        {
            // Kept in the field because GetInstalledComponentDetails, called below for the
            // follow-up update check, reads the local components from there.
            m_LocalXMLDocument = LocalXMLDocument;
            AddComponentList = new ArrayList();
            ArrayList uninstallCompsList = new ArrayList();
            bool bIsNeedToCheckForUpdate = false;
            for (int i = 0; i < componentArray.Count; i++)
            {
                // AddRemove 1 looks the component up in the master file left by
                // CollectComponentsDetailsForAddRemove, so that call must come first. Otherwise
                // XmlDocument.Load finds no file and throws.
                if (((UpdateManager.CompoententsList)componentArray[i]).AddRemove == 1)
                {
                    bIsNeedToCheckForUpdate = true;
                    GetDetailsOfAddCompoents(((UpdateManager.CompoententsList)componentArray[i]).ComponentName, ref AddComponentList);
                }
                else if (((UpdateManager.CompoententsList)componentArray[i]).AddRemove == 2)
                {
                    // AddRemove 2 takes the removal details from the caller's local document, not
                    // from the master.
                    GetDetailsOfUninstallComp(((UpdateManager.CompoententsList)componentArray[i]).ComponentName, ref uninstallCompsList, LocalXMLDocument);
                }
            }
            // Check updates once new customcomponents are installed
            if (bIsNeedToCheckForUpdate)
            {
                ArrayList arrUpdates = new ArrayList();
                // The basic mode stops at the first installed component whose state is behind the
                // master. It does not need a downloaded state-info file, because only
                // IsMajorUpdateAvailable reads one, and it downloads the file itself.
                UPDATE_MESSAGE_NEW ApplicationUpdateStatus = GetInstalledComponentDetails(ref arrUpdates, true);
                // When installed components are out of date, that result wins. AddComponentList
                // keeps what was collected, the removals are never written to the uninstaller XML,
                // and a major update is also reported as plain UPDATE_AVAILABLE.
                if (ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_MAJOR_AVAILABLE)
                {
                    DeleteFile(this.m_strMasterXmlFilePath);
                    m_LocalXMLDocument = null;
                    return UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE;
                }
            }
            // The uninstaller XML is rewritten only when at least one removal matched a local
            // component, and it is marked as a non-update run.
            if (uninstallCompsList.Count > 0)
            {
                WriteUninstallerXMLFile(false, ref uninstallCompsList);
            }
            // UPDATE_MERGE_SUCCESS is returned even when no add or remove entry matched anything.
            DeleteFile(m_strMasterXmlFilePath);
            m_LocalXMLDocument = null;
            return UPDATE_MESSAGE_NEW.UPDATE_MERGE_SUCCESS;
        }
        /// <summary>
        /// This method downloads the master and stateinfo XML, compares them with the LocalXMLDocument
        /// and finds the list of components that Need to be updated
        /// </summary>
        public UPDATE_MESSAGE_NEW IsUpdateAvailable(XmlDocument LocalXMLDocument, ref ArrayList updateArrayList)
        {
            // Flow: download the master, then the state-info file, compare both with the local
            // document, delete both downloads, then turn the status into a user message or an
            // admin check.
            UPDATE_MESSAGE_NEW ApplicationUpdateStatus = UPDATE_MESSAGE_NEW.UPDATE_LATEST;
            // A non-null list is appended to, not cleared, so results from a previous call on the
            // same list stay at the front.
            if (updateArrayList == null)
            {
                updateArrayList = new ArrayList();
            }

            // Downloading the Master XML is the first thing to do
            ApplicationUpdateStatus = this.DownloadMasterXMLFile();
            // These failures return without deleting anything. The next DownloadMasterXMLFile
            // removes the old file before downloading.
            if (ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_NO_DOWNLOAD_LIST || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_NO_INTERNET_CONNECTION || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_WEBCLIENT_NOT_STARTED || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_PROXY_INFORMATION_WRONG || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR)
            {
                return ApplicationUpdateStatus;
            }
            //Downloading an additonal stateinfo.xml with version numbers
            ApplicationUpdateStatus = this.DownloadStateInfoXMLFile();
            // Any state-info failure returns with the master still on disk, until the next master
            // download deletes it.
            if (ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_NO_DOWNLOAD_LIST || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_NO_INTERNET_CONNECTION || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_WEBCLIENT_NOT_STARTED || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_PROXY_INFORMATION_WRONG || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR)
            {
                return ApplicationUpdateStatus;
            }

            m_LocalXMLDocument = LocalXMLDocument;
            // Only a completed download leads to the comparison. Other downloader statuses, such
            // as UPDATE_MASTERXML_NOT_FOUND, skip it and are turned into a message by the switch
            // below.
            if (ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_DOWNLOAD_OVER)
            {
                ApplicationUpdateStatus = this.GetInstalledComponentDetails(ref updateArrayList, false);
            }
            
            // The documents and downloaded files are released before the results are examined. The
            // loop below reads only the entries already copied into updateArrayList.
            m_LocalXMLDocument = null;
            DeleteFile(m_strMasterXmlFilePath);
            DeleteFile(m_strStateInfoXmlFilePath);
            if (ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE)
            {
                bool bIsAdminRequired = false;
                // The first entry carrying a major-update URL returns UPDATE_MAJOR_AVAILABLE at
                // once. The admin check is then skipped, even if other entries require admin
                // rights.
                foreach (SUpdateDetails sUpdateDetails in updateArrayList)
                {
                    if (!String.IsNullOrEmpty(sUpdateDetails.m_MajorupdateNotifyURL))
                        return UPDATE_MESSAGE_NEW.UPDATE_MAJOR_AVAILABLE;

                    // Only the value 1 from MGR_AdminInstall counts as requiring admin rights. Any
                    // other number does not.
                    if (sUpdateDetails.m_IsAdminRightsRequired == 1)
                        bIsAdminRequired = true;
                }
                if(bIsAdminRequired)
                {
                    // Check whether application is running with admin previlages
                    Thread.GetDomain().SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);

                    // The cast needs the WindowsPrincipal policy set just above; under the default
                    // unauthenticated policy Thread.CurrentPrincipal is not a WindowsPrincipal.
                    // The policy applies to the whole application domain from then on.
                    WindowsPrincipal user = (WindowsPrincipal)Thread.CurrentPrincipal;
                    try
                    {
                        // Under User Account Control, an administrator running without elevation
                        // usually tests false here, so the update is refused until the app runs
                        // elevated.
                        if(!user.IsInRole(WindowsBuiltInRole.Administrator))
                        {
                            if (ServerConnectionEventUpdateManager != null)
                            {
                                string errorMsg = "This update requires administrator privileges. Please contact your system administrator.";
                                ServerConnectionEventUpdateManager(errorMsg);
                            }
                            return UPDATE_MESSAGE_NEW.UPDATE_ADMIN_RIGHTS_REQUIRED;
                        }
                    }
                    catch(Exception)
                    {
                        // Any exception from the role check is handled exactly like a user who is
                        // not an administrator.
                        if (ServerConnectionEventUpdateManager != null)
                        {
                            string errorMsg = "This update requires administrator privileges. Please contact your system administrator.";
                            ServerConnectionEventUpdateManager(errorMsg);
                        }
                        return UPDATE_MESSAGE_NEW.UPDATE_ADMIN_RIGHTS_REQUIRED;
                    }
                }
                // Admin rights are either not needed or present, so the caller gets
                // UPDATE_AVAILABLE along with the filled list.
                return ApplicationUpdateStatus;
            }
            else if (ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_LATEST)
            {
                // Being up to date is also reported through the event, so callers that show only
                // event messages still tell the user.
                if (ServerConnectionEventUpdateManager != null)
                {
                    string errorMsg = "The " + this.m_strApplicationName + " components on your computer are the latest. Remember to check for new updates frequently.";
                    ServerConnectionEventUpdateManager(errorMsg);
                }
                return ApplicationUpdateStatus;
            }
            else
            {
                // Maps each remaining failure to user text. UPDATE_LOCALXML_ERROR comes from
                // GetInstalledComponentDetails when the master file is gone before the comparison.
                string displayMessage = "";
                switch (ApplicationUpdateStatus)
                {
                    case UPDATE_MESSAGE_NEW.UPDATE_MASTERXML_ERROR:
                        displayMessage = "Update error occured.\n";
                        displayMessage += "Possible reason:\n";
                        displayMessage += "   - Update related data in server is corrupted. Contact technical support at " + this.m_SupportMailID + ".";
                        break;
                    case UPDATE_MESSAGE_NEW.UPDATE_MASTERXML_NOT_FOUND:
                        displayMessage = "Update error occured.\n";
                        displayMessage += "Possible reason:\n";
                        displayMessage += "   - Server is under maintenance. Try Update after some time.";
                        break;
                    case UPDATE_MESSAGE_NEW.UPDATE_PROXY_INFORMATION_WRONG:
                        displayMessage = "Network error occured during Update.\n";
                        displayMessage += "Possible reason:\n";
                        displayMessage += "   - Proxy information is wrong.\n";
                        break;
                    case UPDATE_MESSAGE_NEW.UPDATE_LOCALXML_ERROR:
                        displayMessage = "Update error occured. Failed to download update related data from server.\n";
                        displayMessage += "If this problem persists, please contact technical support at " + this.m_SupportMailID + ".";
                        break;
                    // Covers every status without its own case, including downloader results other
                    // than UPDATE_DOWNLOAD_OVER that are not listed above.
                    default:
                        displayMessage = "Unknown error occured during Update.\n";
                        displayMessage += "Try Update after some time.";
                        break;
                }

                if (ServerConnectionEventUpdateManager != null)
                {
                    ServerConnectionEventUpdateManager(displayMessage);
                }
                return ApplicationUpdateStatus;
            }

        }//EndOfFunc

        /// <summary>
        /// Handlers are detached before anything else, so nothing more is reported. Files are
        /// deleted only when the folder path does not contain installertemp in any letter case,
        /// which keeps the folder holding the installed-state files intact.
        /// </summary>
        public void CancelUpdate()
        {
            ServerConnectionEventUpdateManager = null;
            //to remove download folder on cancel update. It's a temp folder. created by app.
            if (!m_strDownloadFolderPath.ToLower().Contains("installertemp") && Directory.Exists(m_strDownloadFolderPath))
            {
                // Only files directly in the folder are removed; subfolders and the folder itself
                // stay. Each delete failure is swallowed, so one locked file does not stop the
                // rest.
                string[] strAllFiles = Directory.GetFiles(m_strDownloadFolderPath, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                if (strAllFiles.Length != 0)
                {
                    for (int i = 0; i < strAllFiles.Length; i++)
                    {
                        try
                        {
                            if (File.Exists(strAllFiles[i]))
                                File.Delete(strAllFiles[i]);
                        }
                        catch
                        { }// need to catch and not throw any exceptions.

                    }
                }
            }
        }
        /// <summary>
        /// This method is the simpler version of Check update which only takes the master xml and gives us a status whether
        /// an update is available our not and using this If required the rest of the Automatic Update methods can be called
        /// </summary>
        public UPDATE_MESSAGE_NEW CheckUpdateBasic(XmlDocument LocalXMLDocument, string sMasterXmlURLPath, string sApplnStateInfoXMLURLString)
        {
            // The given URLs and a folder named Update under the startup path overwrite the
            // instance fields. Later calls on this instance use these values.
            UPDATE_MESSAGE_NEW ApplicationUpdateStatus = UPDATE_MESSAGE_NEW.UPDATE_LATEST;
            ArrayList tempUpdateArry = new ArrayList();

            m_strMasterXmlUrlPath = sMasterXmlURLPath;
            m_strStateinfoXmlUrlPath = sApplnStateInfoXMLURLString;
            m_strDownloadFolderPath = Path.Combine(Application.StartupPath, "Update");

            if (!Directory.Exists(m_strDownloadFolderPath))
            {
                Directory.CreateDirectory(m_strDownloadFolderPath);
            }
            // The prefix is the current millisecond, from 0 to 999, giving a name such as
            // 437master.xml. The state-info name below is computed separately and can get a
            // different prefix.
            string sMasterXmlFileName = DateTime.Now.Millisecond.ToString() + "master.xml";

            m_strMasterXmlFilePath = Path.Combine(m_strDownloadFolderPath, sMasterXmlFileName);

            string sStateInfoXmlFileName = DateTime.Now.Millisecond.ToString() + "stateinfo.xml";

            m_strStateInfoXmlFilePath = Path.Combine(m_strDownloadFolderPath, sStateInfoXmlFileName);

            // Only the master is downloaded here. The state-info file is fetched later by
            // IsMajorUpdateAvailable when a component is found behind, so the delete at 480 may
            // find nothing.
            ApplicationUpdateStatus = this.DownloadMasterXMLFile();
            if (ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_NO_DOWNLOAD_LIST || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_NO_INTERNET_CONNECTION || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_WEBCLIENT_NOT_STARTED || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_PROXY_INFORMATION_WRONG || ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR)
            {
                return ApplicationUpdateStatus;
            }

            m_LocalXMLDocument = LocalXMLDocument;
            // In basic mode GetInstalledComponentDetails returns as soon as one component is
            // behind, so tempUpdateArry stays empty and is discarded.
            if (ApplicationUpdateStatus == UPDATE_MESSAGE_NEW.UPDATE_DOWNLOAD_OVER)
            {
                ApplicationUpdateStatus = this.GetInstalledComponentDetails(ref tempUpdateArry, true);
            }

            // DeleteFile ignores missing or locked files, so cleanup never throws.
            DeleteFile(m_strMasterXmlFilePath);
            DeleteFile(m_strStateInfoXmlFilePath);
            m_LocalXMLDocument = null;
            return ApplicationUpdateStatus;
        }


        public void UninstallAllInstalledComponents(string slocalXmlFilePath, string sUninstallerXmlFilePath)
        {
        }
        #endregion


        #region DownloadFunctinonality
        /// <summary>
        /// This method is used to download the Master XML if its not present in downloadhandler .
        /// sMasterXmlURLPath is the URL of the XML if its is c:\\master.XML then the Destpath should be c:\\master.XML
        /// </summary>
        private UPDATE_MESSAGE_NEW DownloadMasterXMLFile()
        {
            // Any old copy is removed first, so a failed download cannot leave a previous master
            // to be read by mistake. The caller gets the downloader's status and treats
            // UPDATE_DOWNLOAD_OVER as success.
            DeleteFile(m_strMasterXmlFilePath);
            
            DownloaderHTTP downloadHandler = new DownloaderHTTP(m_strMasterXmlFilePath, m_strMasterXmlUrlPath);

            return downloadHandler.StartDownload();
        }

        /// <summary>
        /// This method is used to download the StateInfo XML if its not present in downloadhandler .
        /// sMasterXmlURLPath is the URL of the XML if its is c:\\stateinfo.XML then the Destpath should be c:\\stateinfo.XML
        /// </summary>
        private UPDATE_MESSAGE_NEW DownloadStateInfoXMLFile()
        {
            // Same pattern as the master download. IsMajorUpdateAvailable also calls this, so
            // every major-update check fetches a fresh copy.
            DeleteFile(m_strStateInfoXmlFilePath);
            
            DownloaderHTTP downloadHandler = new DownloaderHTTP(m_strStateInfoXmlFilePath, m_strStateinfoXmlUrlPath);

            return downloadHandler.StartDownload();
        }

        /// <summary>
        /// This API downloads the list of files specified using the Web Client sincethe Errors Return values are properly mentioned.
        /// Main reason for not using a threaded class i.e an Application independent class is to prevent * dependency amongst managed classes
        /// </summary>
        private UPDATE_MESSAGE_NEW DownloadFilesUsingWebClient(ArrayList DownloadList)
        {

            //in case of update, webclient service is first checked for its service status. If it is not started, service will be started(only for services it has access)
            //else update process will continue.
            if (DownloadList.Count <= 0)
            {
                // An empty list ends the call before any network or service work is attempted.
                if (this.ServerConnectionEventUpdateManager != null)
                {
                    string errorMsg = "Download list is not available. Please try update after some time.";
                    this.ServerConnectionEventUpdateManager(errorMsg);
                }
                return UPDATE_MESSAGE_NEW.UPDATE_NO_DOWNLOAD_LIST;
            }
            else if (NetworkInterface.GetIsNetworkAvailable() == false)
            {
                // GetIsNetworkAvailable only reports that some non-loopback interface is up. A
                // true result does not prove the server is reachable; that shows up later as a
                // WebException.
                if (this.ServerConnectionEventUpdateManager != null)
                {
                    string errorMsg = "Network connection is not available. Please contact your system administrator to restore it.";
                    this.ServerConnectionEventUpdateManager(errorMsg);
                }
                return UPDATE_MESSAGE_NEW.UPDATE_NO_INTERNET_CONNECTION;
            }

            // When the service named WebClient is not running, one start attempt is made through
            // ServiceControllerEx. A false result ends the call with UPDATE_WEBCLIENT_NOT_STARTED
            // and a message.
            ServiceControllerEx webClientService = new ServiceControllerEx("WebClient");
            if (!webClientService.IsServiceStarted())
            {
                if (!webClientService.StartService())
                {
                    if (this.ServerConnectionEventUpdateManager != null)
                    {
                        string errorMsg = "Update error occured.\n";
                        errorMsg += "Could not start WebClient service.\n";
                        errorMsg += "Possible reasons:\n";
                        errorMsg += "    - You do not have access rights to start WebClient service.\n";
                        errorMsg += "    - Please contact your system administrator to enable it.";
                        this.ServerConnectionEventUpdateManager(errorMsg);
                    }
                    return UPDATE_MESSAGE_NEW.UPDATE_WEBCLIENT_NOT_STARTED;
                }
            }

            // DownloadFile below receives bare file names, which resolve against the working
            // directory, so the directory is switched to the download folder and restored after
            // the loop. It is process-wide, so other relative paths in the process resolve there
            // meanwhile.
            string originalPath = Environment.CurrentDirectory;
            Environment.CurrentDirectory = m_strDownloadFolderPath;

            WebClient client = new WebClient();           
            
            //set proxy address if proxy has been set in the registry.
            if (DRARINIXSettings.ProxySettings.IsProxyServer && DRARINIXSettings.ProxySettings.ProxyAddress.Length > 0)
            {
                // Credentials are filled only when a proxy user name is stored. Domain and
                // password are added only when they are non-empty.
                NetworkCredential objProxyNetworkCredentials = new NetworkCredential();
                if (DRARINIXSettings.ProxySettings.ProxyUserName.Length > 0)
                {
                    objProxyNetworkCredentials.UserName = DRARINIXSettings.ProxySettings.ProxyUserName;
                    if (DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                    {
                        objProxyNetworkCredentials.Domain = DRARINIXSettings.ProxySettings.ProxyDomain;
                    }
                    if (DRARINIXSettings.ProxySettings.ProxyPassword.Length > 0)
                    {
                        objProxyNetworkCredentials.Password = DRARINIXSettings.ProxySettings.ProxyPassword;
                    }
                }
            
                // Port 80 is used when no port is stored. Convert.ToInt32 throws FormatException
                // for stored text that is not a number.
                int proxyport = 80;
                if (DRARINIXSettings.ProxySettings.Proxyport.Length > 0)
                    proxyport = Convert.ToInt32(DRARINIXSettings.ProxySettings.Proxyport);

                WebProxy objWebProxy = new WebProxy(DRARINIXSettings.ProxySettings.ProxyAddress, proxyport);
                // With Windows authentication the proxy uses the current user's default
                // credentials, and the stored user, domain and password are ignored.
                if (DRARINIXSettings.ProxySettings.UseWindowsAuth)
                    objWebProxy.UseDefaultCredentials = true;
                else
                    objWebProxy.Credentials = objProxyNetworkCredentials;

                client.Proxy = (IWebProxy)objWebProxy;
            }

            try
            {
                foreach (string sUrlPath in DownloadList)
                {
                    string sFileName = Path.GetFileName(sUrlPath);
                    client.DownloadFile(sUrlPath, sFileName);   //download the required ones                  
                }
            }
            catch(WebException webExcep)
            {
                // The first failed download ends the loop, so later entries in the list are not
                // fetched.
                switch(webExcep.Status)
                {
                    // Failures at the connection level are reported as a lost internet connection.
                    case WebExceptionStatus.ConnectFailure:
				    case WebExceptionStatus.ConnectionClosed:
				    case WebExceptionStatus.SecureChannelFailure:
                    case WebExceptionStatus.KeepAliveFailure:
					case WebExceptionStatus.CacheEntryNotFound:
                        if (this.ServerConnectionEventUpdateManager != null)
                        {
                            string errorMsg = "Network error occured during Update.\n";
                            errorMsg += "Possible reasons:\n";
                            errorMsg += "   - Internet connection is not available.\n";
                            errorMsg += "   - Unable to connect server.\n";
                            errorMsg += "Please contact your system administrator to fix it.";
                            this.ServerConnectionEventUpdateManager(errorMsg);
                        }
                        return UPDATE_MESSAGE_NEW.UPDATE_NO_INTERNET_CONNECTION;
                    // Failing to resolve the proxy name is reported as wrong proxy settings.
                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        if (this.ServerConnectionEventUpdateManager != null)
                        {
                            string errorMsg = "Network error occured during Update.\n";
                            errorMsg += "Possible reason:\n";
                            errorMsg += "   - Internet connection is not available.\n";
                            errorMsg += "   - Proxy information is not available.\n";
                            errorMsg += "Please contact your system administrator to fix it.";
                            this.ServerConnectionEventUpdateManager(errorMsg);
                        }
                        return UPDATE_MESSAGE_NEW.UPDATE_PROXY_INFORMATION_WRONG;
                    // These statuses, and any status not listed, leave the switch silently and end
                    // as UPDATE_UNKNOWN_ERROR with no message raised.
                    case WebExceptionStatus.NameResolutionFailure:
					case WebExceptionStatus.ReceiveFailure:
					case WebExceptionStatus.SendFailure:
					case WebExceptionStatus.PipelineFailure:
					case WebExceptionStatus.ProtocolError:
					case WebExceptionStatus.Timeout:
					case WebExceptionStatus.UnknownError:
					case WebExceptionStatus.MessageLengthLimitExceeded:
					case WebExceptionStatus.RequestProhibitedByProxy:
					    break;
                }
                return UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR;
            }
            // Reached only after every file downloaded, so success is UPDATE_DOWNLOAD_OVER.
            client.Dispose();
            client = null;
            Environment.CurrentDirectory = originalPath;//set back to original path
            return UPDATE_MESSAGE_NEW.UPDATE_DOWNLOAD_OVER;
        }//EndOfFunc
        #endregion

        /// <summary>
        /// This method gets a List of Components which are to be included into the next Installation 
        /// based on the suites selected. The output is in the form of a ArrayList of Component details
        /// </summary>
        private void GetListOfComponents(ref ArrayList componentArray, XmlDocument LocalXMLDocument, string CustomCompCommandArgs)
        {
            // Without a master file the method returns without changing componentArray.
            if (File.Exists(m_strMasterXmlFilePath))
            {
                XmlDocument masterXmldoc = new XmlDocument();
                masterXmldoc.Load(m_strMasterXmlFilePath);
                // getting the DRARINIX_MGR list 
                XmlNodeList componentNodes = masterXmldoc.SelectNodes("DRARINIX_List/DRARINIX_MGR");
                // Both documents are read at the same path, so the local and server component
                // nodes are compared by their first attribute value.
                XmlNodeList localComponentNodes = LocalXMLDocument.SelectNodes("DRARINIX_List/DRARINIX_MGR");
                string strCompName = "";
                ArrayList arrCompNamesList = new ArrayList();
                string nonMasterComp = "";

                // first list all the components in Master UpDateHandler document.
                for (int i = 0; i < componentNodes.Count; i++)
                {
                    // The component name is the value of the first attribute, whatever that
                    // attribute is called. Nodes with no attributes or an empty value are skipped.
                    System.Xml.XmlAttributeCollection attributeColl = componentNodes[i].Attributes;
                    if (null != attributeColl && attributeColl.Count > 0)
                    {
                        strCompName = attributeColl[0].Value;
                        if (strCompName != "")
                        {
                            arrCompNamesList.Add(strCompName);
                        }
                    }
                }

                for (int i = 0; i < localComponentNodes.Count; i++)
                {
                    // Every local component node must have an MGR_Category child; its text decides
                    // both skipping and custom handling.
                    System.Xml.XmlNode installCategoryNode = localComponentNodes[i].SelectSingleNode("MGR_Category");
                    // BASE components are never offered for add or remove.
                    if (installCategoryNode.InnerText == "BASE")
                        continue;
                    bool addDependantsForCustomComponent = false;
                    // A custom component that GeneralUtility.CheckComponentInstallStatus reports
                    // as not installed, with no component given on the command line, is kept out
                    // of componentArray. It is still added to the custom-component list below.
                    if (installCategoryNode.InnerText == "CUSTOMCOMPONENT")
                    {
                        System.Xml.XmlAttributeCollection attributeColl = localComponentNodes[i].Attributes;
                        if (null != attributeColl && attributeColl.Count > 0)
                        {
                            if (!GeneralUtility.CheckComponentInstallStatus(attributeColl[0].Value))
                            {
                                if (CustomCompCommandArgs == "")
                                {
                                    addDependantsForCustomComponent = true;
                                }
                            }
                        }
                    }
                    // Each entry starts with its own empty dependent lists, so entries never share
                    // list instances.
                    CompoententsList compDetailsList = new CompoententsList();
                    //Modified to get AddDependant and removeDependant nodes from localCustomComponents.
                    compDetailsList.AddDependentList = new ArrayList();
                    compDetailsList.RemoveDependentList = new ArrayList();



                    XmlAttributeCollection compNameColObj = localComponentNodes[i].Attributes;
                    compDetailsList.ComponentName = compNameColObj[0].Value;

                    compDetailsList.ComponentType = localComponentNodes[i].SelectSingleNode("MGR_Category").InnerText;
                    //Check whether the installer file for the component exists
                    // in installerTemp folder to know whether it is installed.
                    string installerFileName = GetLocalInstallerFilePathForComp(compDetailsList.ComponentName);
                    // CustomCompCommandArgs must not be null. A case-insensitive name match
                    // together with the major-update flag forces IsInstalled to false even when
                    // the installer file exists.
                    if (CustomCompCommandArgs.ToLower() == compDetailsList.ComponentName.ToLower() && m_bFromCmdLine_MajUpdate)
                    {
                        compDetailsList.IsInstalled = false;
                    }
                    else if (File.Exists(installerFileName))
                    {
                        compDetailsList.IsInstalled = true;
                    }
                    else
                    {
                        compDetailsList.IsInstalled = false;
                    }

                    XmlNode compSizeNode = localComponentNodes[i].SelectSingleNode("MGR_Size");
                    compDetailsList.Size = Convert.ToDouble(compSizeNode.InnerText);
                    // Every entry starts as 0; the caller sets it to 1 or 2 to request an add or a
                    // remove.
                    compDetailsList.AddRemove = 0;
                    XmlNodeList addDepChildnodeList = localComponentNodes[i].SelectNodes("MGR_AddDependents/MGR_Component");
                    // Dependent texts of zero length are skipped, so the lists hold only real
                    // component names.
                    if (addDepChildnodeList != null)
                    {
                        for (int j = 0; j < addDepChildnodeList.Count; j++)
                        {
                            if (addDepChildnodeList[j].InnerText.Length > 0)
                            {
                                compDetailsList.AddDependentList.Add(addDepChildnodeList[j].InnerText);
                            }
                        }
                    }
                    XmlNodeList remDepChildnodeList = localComponentNodes[i].SelectNodes("MGR_RemoveDependents/MGR_Component");
                    if (remDepChildnodeList != null)
                    {
                        for (int j = 0; j < remDepChildnodeList.Count; j++)
                        {
                            if (remDepChildnodeList[j].InnerText.Length > 0)
                            {
                                compDetailsList.RemoveDependentList.Add(remDepChildnodeList[j].InnerText);
                            }
                        }
                    }

                    // A local component missing from the server list is collected into a
                    // comma-separated string such as "A, B" for the message below.
                    if (!arrCompNamesList.Contains(compDetailsList.ComponentName))
                    {
                        if (nonMasterComp == "")
                        {
                            nonMasterComp = compDetailsList.ComponentName;
                        }
                        else
                        {
                            nonMasterComp = nonMasterComp + ", " + compDetailsList.ComponentName;
                        }
                    }
                    else
                    {
                        // Only components present on the server reach the output lists.
                        if (!addDependantsForCustomComponent)
                        {
                            componentArray.Add(compDetailsList);
                        }
                        if (installCategoryNode.InnerText == "CUSTOMCOMPONENT")
                        {
                            m_ComplCustCompInfoList.Add(compDetailsList);
                        }
                    }

                }

                // A single local component missing on the server empties both lists after one
                // message. CollectComponentsDetailsForAddRemove then returns UPDATE_UNKNOWN_ERROR.
                if (nonMasterComp != "")
                {
                    if (ServerConnectionEventUpdateManager != null)
                    {
                        ServerConnectionEventUpdateManager(nonMasterComp + " is/are not available for download in server. Please contact technical support at " + this.m_SupportMailID + " for any clarifications.");
                    }
                    componentArray.Clear();
                    m_ComplCustCompInfoList.Clear();
                }
            }
        }

        /// <summary>
        /// Returns the list itself, not a copy, so callers see later additions and clears.
        /// </summary>
        public ArrayList GetCompleteCustCompInfo()
        {
            return m_ComplCustCompInfoList;
        }

        // To get the mentioned Node's innerText
        private string ReadInnerTextFromXMLNode(XmlNode xmlNode, string sNodeName)
        {
            // A missing child gives an empty string. Numeric nodes read through this helper must
            // exist, because Convert parsing of an empty string throws FormatException.
            XmlNode xmlNodeString = xmlNode.SelectSingleNode(sNodeName);
            if (xmlNodeString != null)
            {
                return xmlNodeString.InnerText;
            }
            return "";
        }

        /// <summary>
        /// This method gets the xml node details of the component that is to be installed.
        /// </summary>
        private void GetDetailsOfAddCompoents(string componentName, ref ArrayList AddComponentList)
        {
            // The master is reloaded from disk on every call, once per component marked for
            // adding.
            XmlDocument masterXmldoc = new XmlDocument();
            masterXmldoc.Load(m_strMasterXmlFilePath);
            // getting the DRARINIX_MGR list 
            XmlNodeList componentNodes = masterXmldoc.SelectNodes("DRARINIX_List/DRARINIX_MGR");
            for (int i = 0; i < componentNodes.Count; i++)
            {
                SUpdateDetails suiteUpdateDetails = new SUpdateDetails();
                System.Xml.XmlAttributeCollection attributeColl = componentNodes[i].Attributes;

                // The first attribute must be named Type and equal the name exactly, including
                // letter case, unlike the case-insensitive match in GetInstalledComponentDetails.
                // The first match wins.
                if (attributeColl[0].Name == "Type" && attributeColl[0].Value == componentName)
                {

                    suiteUpdateDetails.m_ComponentName = attributeColl[0].Value;
                    suiteUpdateDetails.m_CommandLineOptions = this.ReadInnerTextFromXMLNode(componentNodes[i], "MGR_CommandLineOptions");
                    suiteUpdateDetails.m_dSize = Convert.ToDouble(this.ReadInnerTextFromXMLNode(componentNodes[i], "MGR_Size"));
                    suiteUpdateDetails.m_IsAdminRightsRequired = Convert.ToInt32(this.ReadInnerTextFromXMLNode(componentNodes[i], "MGR_AdminInstall"));
                    suiteUpdateDetails.m_RestartRequired = Convert.ToUInt32(this.ReadInnerTextFromXMLNode(componentNodes[i], "MGR_Restart"));
                    suiteUpdateDetails.m_strDownloadURL = this.ReadInnerTextFromXMLNode(componentNodes[i], "MGR_DownloadURL");
                    // A fresh install has no state to step from, so the state number is 0.
                    suiteUpdateDetails.m_uiStateNumber = 0;
                    suiteUpdateDetails.m_DisclaimerFile = this.ReadInnerTextFromXMLNode(componentNodes[i], "MGR_Disclaimer");
                    string sFileName = Path.GetFileName(suiteUpdateDetails.m_strDownloadURL);
                    suiteUpdateDetails.m_DownloadedFilePath = Path.Combine(this.m_strDownloadFolderPath, sFileName);
                    suiteUpdateDetails.m_HighlightsList = new ArrayList();

                    XmlNode AuxilaryNode = componentNodes[i].SelectSingleNode("MGR_AuxiliaryFiles");
                    if (AuxilaryNode != null)
                    {
                        XmlNodeList AuxilaryFilesNodeList = AuxilaryNode.SelectNodes("MGR_File");
                        for (int j = 0; j < AuxilaryFilesNodeList.Count; j++)
                        {
                            SHighlightsDetails highlightDetails = new SHighlightsDetails();
                            System.Xml.XmlAttributeCollection highlightsAttributeColl = AuxilaryFilesNodeList[j].Attributes;


                            // The first attribute of an auxiliary file gives its numeric file
                            // type. Without attributes the type defaults to 1.
                            if (highlightsAttributeColl.Count > 0)
                            {
                                highlightDetails.m_FileType = Convert.ToInt32(highlightsAttributeColl[0].Value);
                            }
                            else
                                highlightDetails.m_FileType = 1;
                            XmlNode HighlightFileNode = AuxilaryFilesNodeList[j].SelectSingleNode("MGR_DownloadURL");
                            // Auxiliary entries without a download URL are skipped, so every
                            // listed highlight has a local target path.
                            if (HighlightFileNode != null)
                            {
                                highlightDetails.m_HighlightsURLPath = HighlightFileNode.InnerText;
                                string sHighlightName = Path.GetFileName(highlightDetails.m_HighlightsURLPath);
                                highlightDetails.m_DownloadedHighlightsPath = Path.Combine(this.m_strDownloadFolderPath, sHighlightName);
                                suiteUpdateDetails.m_HighlightsList.Add(highlightDetails);
                            }
                        }
                    }
                    // When no master node matches, nothing is added and no status reports it.
                    AddComponentList.Add(suiteUpdateDetails);

                    return;
                }
            }

        }
        /// <summary>
        /// A major update replaces the updates listed before it in the state info: only the
        /// updates of its own state list and of later ones are kept.
        /// </summary>
        private void GetMajorUpadteListToInstall(uint uiMajorUpdateCompState, ref ArrayList updateArrayList)
        {
            // Entries keep their order. For example, entries with state positions 2, 3 and 5 and a
            // major update at position 3 leave 3 and 5. The caller's reference is replaced by the
            // new list.
            ArrayList majorUpdateList = new ArrayList();
            foreach (SUpdateDetails updateDetails in updateArrayList)
            {
                if (updateDetails.m_uiCompStateNumber >= uiMajorUpdateCompState)
                    majorUpdateList.Add(updateDetails);
            }
            updateArrayList = majorUpdateList;
        }

        /// <summary>
        /// This method gets the details of the components that are to be removed.
        /// </summary>
        private void GetDetailsOfUninstallComp(string componentName, ref ArrayList UninstallCompList, XmlDocument LocalXMLDocument)
        {
            // Matching follows GetDetailsOfAddCompoents: first attribute named Type, exact value,
            // first match only. An unmatched name adds nothing.
            XmlNodeList localXmlMGRList = LocalXMLDocument.SelectNodes("DRARINIX_List/DRARINIX_MGR");
            for (int j = 0; j < localXmlMGRList.Count; j++)
            {
                UninstallComponentInfo ComponentInfo = new UninstallComponentInfo();
                System.Xml.XmlAttributeCollection attributeColl = localXmlMGRList[j].Attributes;
                if (attributeColl[0].Name == "Type" && attributeColl[0].Value == componentName)
                {
                    ComponentInfo.ComponentName = attributeColl[0].Value;
                    System.Xml.XmlNode commandopt = localXmlMGRList[j].SelectSingleNode("MGR_CommandLineOptions");
                    // MGR_CommandLineOptions, MGR_Restart and MGR_DownloadURL must all exist on
                    // the matched node, or reading InnerText throws.
                    ComponentInfo.CommandLineOptions = commandopt.InnerText;
                    System.Xml.XmlNode restartReq = localXmlMGRList[j].SelectSingleNode("MGR_Restart");
                    ComponentInfo.IsRestartReq = restartReq.InnerText;
                    string downloadName = System.IO.Path.GetFileName(localXmlMGRList[j].SelectSingleNode("MGR_DownloadURL").InnerText);
                    // The stored path is installertemp plus the file name taken from the download
                    // URL, not the space-stripped component name used by
                    // GetLocalInstallerFilePathForComp.
                    string downloadPath = Path.Combine(Application.StartupPath, "installertemp");
                    ComponentInfo.InstalledPath = Path.Combine(downloadPath, downloadName);

                    UninstallCompList.Add(ComponentInfo);
                    return;
                }
            }
        }

        /// <summary>
        /// Appends a node to an existin xml file.
        /// </summary>
        private void AppendNodeInXML(XmlDocument xmlDoc, XmlNode rootNode, string sNodeName, string sNodeInnerText)
        {
            // The text is assigned as InnerXml, so it is parsed as markup. A value containing < or
            // & must be well-formed XML, or XmlException is thrown.
            XmlNode xmlNode = xmlDoc.CreateNode("element", sNodeName, "");
            xmlNode.InnerXml = sNodeInnerText;
            rootNode.AppendChild(xmlNode);
        }
        


        /// <summary>
        /// Writes the uninstaller xml with the list of components to be removed.
        /// </summary>
        private void WriteUninstallerXMLFile(bool bUpdateCase, ref ArrayList UninstallCompList)
        {
            // The file is rebuilt from scratch, so it lists only this call's components and none
            // from earlier runs.
            if (File.Exists(this.m_strUninstallerXMLFilePath))
            {
                File.Delete(this.m_strUninstallerXMLFilePath);
            }

            XmlDocument  xmlDoc = new XmlDocument();
            
            XmlElement xmlElem = xmlDoc.CreateElement("DRARINIX_LIST");
            
            XmlNode rootNode = xmlDoc.AppendChild(xmlElem);

            this.AppendNodeInXML(xmlDoc, rootNode, "DRARINIX_CFGFormatVersion", "1.0");
            this.AppendNodeInXML(xmlDoc, rootNode, "DRARINIX_InstallProceed", "Yes");
            this.AppendNodeInXML(xmlDoc, rootNode, "DRARINIX_SelfRestart", "No");
            if (bUpdateCase)
            {
                this.AppendNodeInXML(xmlDoc, rootNode, "DRARINIX_UpdateCase", "Yes");
            }
            else
            {
                this.AppendNodeInXML(xmlDoc, rootNode, "DRARINIX_UpdateCase", "No");
            }
            this.AppendNodeInXML(xmlDoc, rootNode, "DRARINIX_InstallationCount", "0");
            XmlNode AppendCompsNode = xmlDoc.CreateElement("DRARINIX_COMPONENTS");
            XmlNode compNode = rootNode.AppendChild(AppendCompsNode);
            // Each component is written with status Installed and its own options and restart
            // text, in list order.
            for (int j = 0; j < UninstallCompList.Count; j++)
            {
                UninstallComponentInfo componentsInfo  = (UninstallComponentInfo)UninstallCompList[j];
                XmlNode xmlUnistallNode = xmlDoc.CreateElement("DRARINIX_COMP");

                XmlNode AppendNode = compNode.AppendChild(xmlUnistallNode);

                this.AppendNodeInXML(xmlDoc, AppendNode, "DRARINIX_COMPONENT_NAME", componentsInfo.ComponentName);
                this.AppendNodeInXML(xmlDoc, AppendNode, "DRARINIX_PATH", componentsInfo.InstalledPath);
                this.AppendNodeInXML(xmlDoc, AppendNode, "DRARINIX_STATUS", "Installed");

                this.AppendNodeInXML(xmlDoc, AppendNode, "DRARINIX_CommandLineOptions",componentsInfo.CommandLineOptions);
                this.AppendNodeInXML(xmlDoc, AppendNode, "DRARINIX_Restart", componentsInfo.IsRestartReq.ToString());

            }
            // Save overwrites the path, and the folder of m_strUninstallerXMLFilePath must already
            // exist.
            xmlDoc.Save(this.m_strUninstallerXMLFilePath);
        }

        /// <summary>
        /// This method gets the installed/updated component details. 
        /// </summary>
        private UPDATE_MESSAGE_NEW GetInstalledComponentDetails(ref ArrayList updateArrayList, bool isbasicUpdateCheck)
        {
            // For each local component that has an installer-state file, compares the state in
            // that file with the master's MGR_State. In full mode it then collects every matching
            // entry from the state-info lists numbered above the installed state.
            XmlDocument masterXmldoc = null;
            if (File.Exists(this.m_strMasterXmlFilePath))
            {
                masterXmldoc = new XmlDocument();
                masterXmldoc.Load(this.m_strMasterXmlFilePath);
            }
            else
            {
                // Without a downloaded master there is nothing to compare, which the caller
                // reports as a data-download error.
                return UPDATE_MESSAGE_NEW.UPDATE_LOCALXML_ERROR;
            }

            // The state-info file may be absent here. Basic mode never reads it, but full mode
            // reads it as soon as one component is behind.
            XmlDocument stateinfoxmlDoc = null;
            if (File.Exists(this.m_strStateInfoXmlFilePath))
            {
                stateinfoxmlDoc = new XmlDocument();
                stateinfoxmlDoc.Load(this.m_strStateInfoXmlFilePath);
            }

            // m_LocalXMLDocument must be set by the caller before this runs.
            XmlNodeList localXmlMGRList = m_LocalXMLDocument.SelectNodes("DRARINIX_List/DRARINIX_MGR");
            // getting the DRARINIX_MGR list 
            XmlNodeList componentNodes = masterXmldoc.SelectNodes("DRARINIX_List/DRARINIX_MGR");

            // A component whose installer file has no State text inherits the state of the last
            // BASE component seen. For example, a BASE with State 4 makes a later stateless custom
            // component count as 4, so BASE entries must come first in the local document. State
            // text must parse as a non-negative integer.
            uint uiBaseState = 1;
            // 0 means no major update found. Otherwise it holds the position, not the number, of
            // the last state-info list with a major-update entry for an installed component.
            uint uiMajorUpdateCompState = 0;

            for (int j = 0; j < localXmlMGRList.Count; j++)
            {

                System.Xml.XmlNode installCategoryNode = localXmlMGRList[j].SelectSingleNode("MGR_Category");
                // The name is the value of the first attribute, and it also names the component's
                // installer-state file.
                string sComponentName = localXmlMGRList[j].Attributes[0].Value;
                string sInstallerFileName = this.GetLocalInstallerFilePathForComp(sComponentName);
                // Components without an installer-state file are treated as not installed and are
                // skipped.
                XmlDocument sInstallerFileDoc = LoadComponentDataDocument(sInstallerFileName);

                if (sInstallerFileDoc != null)
                {
                    for (int i = 0; i < componentNodes.Count; i++)
                    {
                        string compareComponentName = componentNodes[i].Attributes[0].Value;
                        // Names are matched ignoring case.
                        if (sComponentName.ToLower() == compareComponentName.ToLower())
                        {
                            uint uiCompState;

                            if (sInstallerFileDoc.SelectSingleNode("DRARINIX_List/State") != null && sInstallerFileDoc.SelectSingleNode("DRARINIX_List/State").InnerText != "")
                            {
                                uiCompState = Convert.ToUInt32(sInstallerFileDoc.SelectSingleNode("DRARINIX_List/State").InnerText);

                                if (installCategoryNode.InnerText == "BASE")
                                {
                                    uiBaseState = uiCompState;
                                }
                            }
                            else
                            {

                                uiCompState = uiBaseState;
                            }

                            // Every master component must have a numeric MGR_State.
                            uint uiMasterCompState = Convert.ToUInt32(componentNodes[i].SelectSingleNode("MGR_State").InnerText);

                            // Installed state equal to or above the master's means the component
                            // is current, and the search moves to the next local component.
                            if (uiCompState >= uiMasterCompState)
                            {
                                break;
                            }

                            // Basic mode returns on the first outdated component, checking first
                            // whether any later state-info list announces a major update.
                            if (isbasicUpdateCheck)
                            {
                                //return to the caller soon as there is an update.
                                // But check for major update availability
                                if (IsMajorUpdateAvailable(uiCompState))
                                    return UPDATE_MESSAGE_NEW.UPDATE_MAJOR_AVAILABLE;
                                return UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE;
                            }
                            // The state-info lists are walked in document order, and their
                            // position in that order becomes m_uiCompStateNumber below.
                            XmlNodeList compList = stateinfoxmlDoc.SelectNodes("MGR_StateInfo/MGR_CompList");
                            for (int stateInfoComponentUpdateCounter = 0; stateInfoComponentUpdateCounter < compList.Count; stateInfoComponentUpdateCounter++)
                            {
                                // The first attribute of each list is its state number, and only
                                // lists numbered above the installed state contribute. For
                                // example, installed state 3 with lists numbered 2, 4 and 5 takes
                                // entries from 4 and 5.
                                uint uiComponentUpdateStateNumber = Convert.ToUInt32(compList[stateInfoComponentUpdateCounter].Attributes[0].Value);

                                XmlNodeList updateCompList = compList[stateInfoComponentUpdateCounter].SelectNodes("MGR_COMP");

                                if (uiComponentUpdateStateNumber > uiCompState)
                                {
                                    ArrayList tempUpdateArry = new ArrayList();
                                    for (int innerCompUpdateList = 0; innerCompUpdateList < updateCompList.Count; innerCompUpdateList++)
                                    {

                                        XmlAttributeCollection updateComponentAttribute = updateCompList[innerCompUpdateList].Attributes;
                                        string sUpdateComponentName = updateComponentAttribute[0].Value;
                                        XmlNode downloadNode = updateCompList[innerCompUpdateList].SelectSingleNode("MGR_DownloadURL");
                                        // Only entries for this same component, matched by
                                        // case-insensitive name and with an installer-state file
                                        // present, are taken. Entries for other components are
                                        // picked up when their own local entry is processed.
                                        if (File.Exists(GetLocalInstallerFilePathForComp(sUpdateComponentName)))
                                        {
                                            if (sUpdateComponentName.ToLower() == sComponentName.ToLower())
                                            {
                                                XmlNode sizeNode = updateCompList[innerCompUpdateList].SelectSingleNode("MGR_Size");
                                                XmlNode commandLineOptNode = updateCompList[innerCompUpdateList].SelectSingleNode("MGR_CommandLineOptions");
                                                XmlNode adminInstallNode = updateCompList[innerCompUpdateList].SelectSingleNode("MGR_AdminInstall");
                                                XmlNode restartNode = updateCompList[innerCompUpdateList].SelectSingleNode("MGR_Restart");
                                                XmlNode auxilaryFileNode = updateCompList[innerCompUpdateList].SelectSingleNode("MGR_AuxiliaryFiles");
                                                XmlNode majorUpdateNode = updateCompList[innerCompUpdateList].SelectSingleNode("MGR_MajorUpdateNotifyUrl");
                                                if(majorUpdateNode != null)
                                                {
                                                    // A later list overwrites an earlier one, so the
                                                    // last major update found decides the cut applied
                                                    // after the loops.
                                                    uiMajorUpdateCompState = (uint)stateInfoComponentUpdateCounter;
                                                }
                                                SUpdateDetails suiteUpdateDetails = new SUpdateDetails();

                                                suiteUpdateDetails.m_ComponentName = updateComponentAttribute[0].Value;
                                                suiteUpdateDetails.m_HighlightsList = new ArrayList();
                                                suiteUpdateDetails.m_strDownloadURL = downloadNode.InnerText;
                                                // m_uiStateNumber is the master's target state,
                                                // while m_uiCompStateNumber is the list's position,
                                                // and that position is what
                                                // GetMajorUpadteListToInstall filters on.
                                                suiteUpdateDetails.m_uiStateNumber = uiMasterCompState;
                                                suiteUpdateDetails.m_uiCompStateNumber = (uint)stateInfoComponentUpdateCounter;
                                                // Size, options, admin flag, restart flag and
                                                // download URL must all exist on the update entry
                                                // and parse as numbers where converted.
                                                suiteUpdateDetails.m_dSize = Convert.ToDouble(sizeNode.InnerText);
                                                suiteUpdateDetails.m_CommandLineOptions = commandLineOptNode.InnerText;
                                                suiteUpdateDetails.m_IsAdminRightsRequired = Convert.ToInt32(adminInstallNode.InnerText);
                                                suiteUpdateDetails.m_RestartRequired = Convert.ToUInt32(restartNode.InnerText);
                                                string sFileName = Path.GetFileName(suiteUpdateDetails.m_strDownloadURL);
                                                suiteUpdateDetails.m_DownloadedFilePath = Path.Combine(this.m_strDownloadFolderPath, sFileName);
                                                if (majorUpdateNode != null)
                                                {
                                                    suiteUpdateDetails.m_MajorupdateNotifyURL = majorUpdateNode.InnerText;
                                                }
                                                else
                                                    suiteUpdateDetails.m_MajorupdateNotifyURL = "";
                                                if (auxilaryFileNode != null)
                                                {
                                                    XmlNodeList AuxilaryFilesNodeList = auxilaryFileNode.SelectNodes("MGR_File");
                                                    for (int j3 = 0; j3 < AuxilaryFilesNodeList.Count; j3++)
                                                    {
                                                        SHighlightsDetails highlightDetails = new SHighlightsDetails();
                                                        System.Xml.XmlAttributeCollection highlightsAttributeColl = AuxilaryFilesNodeList[j3].Attributes;
                                                        if (highlightsAttributeColl.Count > 0)
                                                        {
                                                            highlightDetails.m_FileType = Convert.ToInt32(highlightsAttributeColl[0].Value);
                                                        }
                                                        else
                                                            highlightDetails.m_FileType = 1;
                                                        XmlNode HighlightFileNode = AuxilaryFilesNodeList[j3].SelectSingleNode("MGR_DownloadURL");
                                                        if (HighlightFileNode != null)
                                                        {
                                                            highlightDetails.m_HighlightsURLPath = HighlightFileNode.InnerText;
                                                            string sHighlightName = Path.GetFileName(highlightDetails.m_HighlightsURLPath);
                                                            highlightDetails.m_DownloadedHighlightsPath = Path.Combine(this.m_strDownloadFolderPath, sHighlightName);
                                                            suiteUpdateDetails.m_HighlightsList.Add(highlightDetails);
                                                        }
                                                    }
                                                }
                                                tempUpdateArry.Add(suiteUpdateDetails);
                                            }
                                        }//End of If

                                    }//End of inner most for
                                    // Entries from each qualifying list are appended to the
                                    // caller's list in document order.
                                    for (int j1 = 0; j1 < tempUpdateArry.Count; j1++)
                                        updateArrayList.Add(tempUpdateArry[j1]);
                                }
                            }

                        }

                    }//End of Inner For
                }//End of If
            }//End of first for
            
            // A major update at position 0 leaves the value at 0 and is not filtered; the filter
            // would keep every entry anyway, since all positions are at least 0.
            if(uiMajorUpdateCompState > 0)
            {
                GetMajorUpadteListToInstall(uiMajorUpdateCompState, ref updateArrayList);
            }
            // UPDATE_AVAILABLE is returned only when at least one update entry remains after the
            // major-update cut.
            if (updateArrayList.Count > 0)
            {
                
                return UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE;
            }
            else
            {
                return UPDATE_MESSAGE_NEW.UPDATE_LATEST;
            }

        }//EndOfFunc

        /// <summary>
        /// Returns null when the file does not exist, which callers read as not installed. A
        /// malformed file throws XmlException.
        /// </summary>
        private XmlDocument LoadComponentDataDocument(string DocumentName)
        {
            XmlDocument xmldoc = null;
            string path = DocumentName;
            if (File.Exists(DocumentName))
            {
                xmldoc = new XmlDocument();
                xmldoc.Load(path);
            }
            return xmldoc;
        }

        #region utility
        /// <summary>
        /// Every exception is swallowed, so a locked file is silently left in place.
        /// </summary>
        private void DeleteFile(string sFileName)
        {
            try
            {
                if (File.Exists(sFileName))
                {
                    File.Delete(sFileName);
                }

            }
            catch { }
        }

        /// <summary>
        /// Checks whether major updates are available from the local state to last listed state in xml
        /// </summary>
        /// <param name="uiLocalStateInfo">state from which the check starts</param>
        private bool IsMajorUpdateAvailable(uint uiLocalStateInfo)
        {

            // The installed state number is used as a starting position in list order. For
            // example, state 2 checks the lists at positions 2 up to the last one. The fresh
            // download deletes the old copy first, so Load throws when the download fails.
            uint uiFromStateInfo = uiLocalStateInfo;
            DownloadStateInfoXMLFile();  //download incase not present for first update
            XmlDocument stateinfoxmlDoc = new XmlDocument();
            stateinfoxmlDoc.Load(this.m_strStateInfoXmlFilePath);

            XmlNodeList CompListNode = stateinfoxmlDoc.SelectNodes("MGR_StateInfo/MGR_CompList");

            for (int i = (int)uiFromStateInfo; i < CompListNode.Count; i++)
            {

                XmlNodeList MajorComponentNodeList = CompListNode[i].SelectNodes("MGR_COMP");

                for (int j = 0; j < MajorComponentNodeList.Count; j++)
                {
                    // Entries without the node, or with empty text, do not count as major updates.
                    XmlNode child = MajorComponentNodeList[j].SelectSingleNode("MGR_MajorUpdateNotifyUrl");
                    if (child == null)
                        continue;
                    if (!String.IsNullOrEmpty(child.InnerText))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Files whose name contains master are skipped, and so is any call where either file is
        /// absent. Both cases return false without writing.
        /// </summary>
        public bool MergeLocalWithInstalledXMLFile(string sLocalXMLFile, string sInstalledComponentXMLFile)
        {
            //We will not consider master.xml, as it is read at runtime and no merging is required.
            if (Path.GetFileNameWithoutExtension(sInstalledComponentXMLFile).Contains("master"))
            {
                return false;
            }
            if (!File.Exists(sLocalXMLFile) || !File.Exists(sInstalledComponentXMLFile))
            {
                return false;
            }
            bool bIsMergingDone = false;
            XmlDocument localXmldoc = new XmlDocument();
            XmlDocument installedXmlDoc = new XmlDocument();

            localXmldoc.Load(sLocalXMLFile);
            installedXmlDoc.Load(sInstalledComponentXMLFile);

            XmlNodeList localXmlMGRList = localXmldoc.SelectNodes("DRARINIX_List/DRARINIX_MGR");
            XmlNodeList installedXmlMGRList = installedXmlDoc.SelectNodes("DRARINIX_List/DRARINIX_MGR");

            for (int i = 0; i < installedXmlMGRList.Count; i++)
            {
                XmlAttributeCollection installedXmlAttributeCollection = installedXmlMGRList[i].Attributes;
                for (int j = 0; j < localXmlMGRList.Count; j++)
                {
                    XmlAttributeCollection localXmlAttributeCollection = localXmlMGRList[j].Attributes;
                    // Components are matched by the exact value of their first attribute. Only
                    // children are replaced, so the local node keeps its own attributes.
                    if (installedXmlAttributeCollection[0].Value == localXmlAttributeCollection[0].Value)
                    {
                        localXmlMGRList[j].InnerXml = installedXmlMGRList[i].InnerXml;
                        // The copied content must contain MGR_InstallStatus. A value of No becomes
                        // Yes, and any other value is left as it is.
                        XmlNode node1 = localXmlMGRList[j].SelectSingleNode("MGR_InstallStatus");
                        if (node1.InnerText == "No")
                        {
                            node1.InnerText = "Yes";
                        }
                        bIsMergingDone = true;
                        // Each installed node updates only the first local node with the same
                        // name.
                        break;
                    }
                }
            }
            // The local file is rewritten even when nothing matched, and the return value tells
            // whether any node was merged.
            localXmldoc.Save(sLocalXMLFile);
            return bIsMergingDone;
        }
        #endregion
    }

}//End Of Namespace
