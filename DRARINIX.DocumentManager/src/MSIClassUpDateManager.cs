using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using System.IO;
using static DRARINIX.DocumentManager.UpdateManager;

namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Runs one install or uninstall of a single package through msi.dll, or through a zip
    /// extractor, and logs each step. Every instance owns the log writer it opens.
    /// </summary>
    internal class MSIClassUpDateManager
    {
        #region Enums
        private enum INSTALLLOGMODE
        {
            INSTALLLOGMODE_FATALEXIT = 1,
            INSTALLLOGMODE_ERROR = 2,
            INSTALLLOGMODE_WARNING = 4,
            INSTALLLOGMODE_USER = 8,
            INSTALLLOGMODE_INFO = 16,
            INSTALLLOGMODE_RESOLVESOURCE = 64,
            INSTALLLOGMODE_OUTOFDISKSPACE = 128,
            INSTALLLOGMODE_ACTIONSTART = 256,
            INSTALLLOGMODE_ACTIONDATA = 512,
            INSTALLLOGMODE_COMMONDATA = 2048,
            INSTALLLOGMODE_PROPERTYDUMP = (1024), // log only 
            INSTALLLOGMODE_VERBOSE = 4096,
            INSTALLLOGMODE_EXTRADEBUG = 8192,
            INSTALLLOGMODE_PROGRESS = 1024,
            INSTALLLOGMODE_INITIALIZE = 4096,
            INSTALLLOGMODE_TERMINATE = 8192,
            INSTALLLOGMODE_SHOWDIALOG = 16384,
        };
        private enum INSTALLMESSAGE
        {
            FATALEXIT = 0x00000000,                    // premature termination, possibly fatal OOM 
            ERROR = unchecked((int)0x01000000),        // formatted error message         1
            WARNING = unchecked((int)0x02000000),      // formatted warning message       2
            USER = unchecked((int)0x03000000),         // user request message            3
            INFO = unchecked((int)0x04000000),         // informative message for log     4
            FILESINUSE = unchecked((int)0x05000000),   // list of files in use that need to be replaced  5
            RESOLVESOURCE = unchecked((int)0x06000000),// RM only, request source location of a source file    6
            OUTOFDISKSPACE = unchecked((int)0x07000000),// Out of free space               7
            ACTIONSTART = unchecked((int)0x08000000),   // beginning of an action          8
            ACTIONDATA = unchecked((int)0x09000000),   // debugging information for an action    9
            PROGRESS = unchecked((int)0x0A000000),     // progress gauge info             10
            COMMONDATA = unchecked((int)0x0B000000),  // Product Info for log files      11
            INITIALIZE = unchecked((int)0x0C000000),   // Prepare for send of log messages to an external handler   12
            TERMINATE = unchecked((int)0x0D000000),    // Terminate messages to external handler     13
            SHOWDIALOG = unchecked((int)0x0E000000),   // Show a dialog within an ExecuteMessage call     14
        };
        /// <summary>
        /// The Installation UI levels
        /// </summary>
        private enum INSTALLUILEVEL
        {
            INSTALLUILEVEL_NOCHANGE = 0,   // UI level is unchanged
            INSTALLUILEVEL_DEFAULT = 1,   // default UI is used
            INSTALLUILEVEL_NONE = 2,   // completely silent installation
            INSTALLUILEVEL_BASIC = 3,   // simple progress and error handling
            INSTALLUILEVEL_REDUCED = 4,   // authored UI, wizard dialogs suppressed
            INSTALLUILEVEL_FULL = 5,   // authored UI with wizards, progress, errors
            INSTALLUILEVEL_ENDDIALOG = 0x00000080,  // display success/error dialog at end of install  
            INSTALLUILEVEL_PROGRESSONLY = 0x00000040,  // display only progress dialog
            INSTALLUILEVEL_HIDECANCEL = 0x00000020, // do not display the cancel button in basic UI
            INSTALLUILEVEL_SOURCERESONLY = 0x00000100  // force display of source resolution even if quiet  
        };
        /// <summary>
        /// The Installation types
        /// </summary>
        private enum INSTALLTYPE
        {
            INSTALLTYPE_DEFAULT,      // Installer's standard source resolution  
            INSTALLTYPE_NETWORK_IMAGE,   // install from network image  
            INSTALLTYPE_SINGLE_INSTANCE  // disallow multiple instances
        };
        #endregion

        #region Members
        /// <summary>
        /// Windows Installer return code for a successful install that needs a reboot.
        /// </summary>
        private const uint ERROR_SUCCESS_REBOOT_REQUIRED = 3010;

        private double m_uiTotalFiles;
        private double m_uiCurrentFile;
        private int[] m_nValue;
        private double m_iProgress;
        private double m_iProgressTotal;
        private SInstallDetails m_InstallDetails;
        private bool m_bForwardProgress;
        private bool m_bScriptInProgress;
        private bool m_bEnableActionData;
        private bool m_bIsErrorOccured;
        private bool m_bInstallProcess;
        private DRARINIXProgressBar m_progressBar;
        private FileStream m_ErrorLogFS;
        private StreamWriter m_ErrorLogWriter;
        private IAppInterface m_pMainApp;
        private int m_iRecentProgressValue;
        #endregion

        #region Delegates
        /// <summary>
        /// Definition of the event handler delegate type for this class
        /// </summary>
        public delegate int UIHandlerDelegate(System.IntPtr context, int messageType, string message);
        #endregion

        #region Events
        public event ProgressEventUpdateManager ProgressEventUpdateManager;
        #endregion

        #region Imports - Functions, Variables
        [DllImport("msi.dll")]
        private static extern uint MsiSetExternalUI(UIHandlerDelegate handler, int messageFilter, System.IntPtr context);

        [DllImport("msi.dll")]
        private static extern uint MsiApplyPatch(string PatchPackagePath, string InstallPackage,
            INSTALLTYPE InstallTypeEnum, string CommandLineArguments);

        [DllImport("msi.dll")]
        private static extern uint MsiInstallProduct(string product, string commandLine);

        [DllImport("msi.dll")]
        static extern uint MsiCloseHandle(System.IntPtr handle);

        [DllImport("msi.dll")]
        static extern uint MsiSetInternalUI(int uiLevel, System.IntPtr window);

        [DllImport("msi.dll")]
        private static extern uint MsiCloseAllHandles();
        #endregion

        #region Constructor
        /// <summary>
        /// MSIClassUpDateManager class constructor, Considers the Deatils of MSI files which are to be installed
        /// </summary>
        /// <param name="progressBar">progress Bar Control</param>
        /// <param name="InstallDetails">Struct which incldues Details of MSI file which is to be installed</param>
        /// <param name="uiCurrentFile">Latest position of the MSI which is installed - out of uiTotalFiles</param>
        /// <param name="uiTotalFiles">number of MSIs which are considered as the list of MSIs which need to be installed</param>
        /// <param name="MainApp">Instance of the Installation Engine</param>
        public MSIClassUpDateManager(ref DRARINIXProgressBar progressBar, SInstallDetails InstallDetails, int uiCurrentFile, int uiTotalFiles, IAppInterface MainApp)
        {
            m_bIsErrorOccured = false;
            m_progressBar = progressBar;
            m_InstallDetails = InstallDetails;
            m_pMainApp = MainApp;
            m_uiCurrentFile = uiCurrentFile;
            m_uiTotalFiles = uiTotalFiles;
            // To write error while installing MSI
            m_ErrorLogFS = new FileStream(Path.Combine(Application.StartupPath, "InstallError.log"), FileMode.Append, FileAccess.Write);
            m_ErrorLogWriter = new StreamWriter(m_ErrorLogFS);
            m_iRecentProgressValue = 0;
        }


        /// <summary>
        /// Constructor for MSIClassUpDateManager to be used during Uninstall operation
        /// </summary>
        /// <param name="MainApp">The application, which removes a zip package's files</param>
        public MSIClassUpDateManager(SInstallDetails InstallDetails, IAppInterface MainApp)
        {
            // To assume an error is not occured by default
            m_bIsErrorOccured = false;
            m_InstallDetails = InstallDetails;
            m_pMainApp = MainApp;
            // To write error while installing MSI
            m_ErrorLogFS = new FileStream(Path.Combine(Application.StartupPath, "InstallError.log"), FileMode.Append, FileAccess.Write);
            m_ErrorLogWriter = new StreamWriter(m_ErrorLogFS);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Installs or uninstalls the MSI or zip package given in the install details and logs the outcome.
        /// </summary>
        public bool InstallProduct(bool IsInstall)
        {
            m_ErrorLogWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");

            string strExtn = Path.GetExtension(m_InstallDetails.m_InstallationFilePath);
            // The extension is compared case-insensitively. Anything other than .msi or .zip
            // returns false after writing only the separator line, and in that case the writer is
            // left open.
            if (strExtn.ToLower() == ".msi")
            {
                uint resultFromMsi = 0;

                // 64 is INSTALLUILEVEL_PROGRESSONLY, so the installer shows only its progress
                // dialog.
                MsiSetInternalUI(64, System.IntPtr.Zero);
                string cmdStr;
                // The package is installed into the parent of the application folder. If there is
                // no parent, the application folder itself is used.
                string TargetDir = Application.StartupPath;
                DirectoryInfo parent;
                if (TargetDir != null)
                {
                    parent = Directory.GetParent(TargetDir);
                    if (parent != null)
                    {
                        TargetDir = parent.ToString();
                    }
                }

                cmdStr = "TARGETDIR=" + "\"" + TargetDir + "\"";
                // To launch do not display reboot dialog box
                if (m_InstallDetails.m_CommandLineOptions.Length <= 0)
                {
                    cmdStr += " REBOOT=ReallySuppress ARPSYSTEMCOMPONENT=1 REINSTALLMODE=a";
                }
                else
                {
                    cmdStr += m_InstallDetails.m_CommandLineOptions;
                }

                string Args = "ACTION=INSTALL " + cmdStr;

                try
                {
                    bool bIsCADThumbNail = false;
                    string ThumbNailFolderPath = string.Empty;
                    // The component name is compared case-insensitively. Only "CAD Thumbnail"
                    // triggers the shell handler scripts found in the ThumbNailHandlr folder.
                    if (String.Compare(m_InstallDetails.ComponentName, "CAD Thumbnail", true) == 0)
                    {
                        bIsCADThumbNail = true;
                        if (!String.IsNullOrEmpty(Application.StartupPath))
                        {
                            ThumbNailFolderPath = Path.Combine(Application.StartupPath, "ThumbNailHandlr");
                        }
                    }
                    if (IsInstall == true)
                    {
                        if (m_ErrorLogWriter != null)
                        {
                            m_ErrorLogWriter.Write("\n\rStart installation of " + Path.GetFileName(m_InstallDetails.m_InstallationFilePath) + "\n\r\n\r");
                        }

                        resultFromMsi = MsiInstallProduct(m_InstallDetails.m_InstallationFilePath, Args);
                        // 3010 (ERROR_SUCCESS_REBOOT_REQUIRED) counts as success, just like 0.
                        if (resultFromMsi == 0 || resultFromMsi == ERROR_SUCCESS_REBOOT_REQUIRED)
                        {
                            if (bIsCADThumbNail)
                            {
                                string thumbnailRegistry = Path.Combine(ThumbNailFolderPath, "DRARINIXThumbNailReg.bat");
                                if (File.Exists(thumbnailRegistry))
                                {
                                    ProcessStartInfo startInfo = new ProcessStartInfo(thumbnailRegistry);
                                    startInfo.CreateNoWindow = true;
                                    startInfo.UseShellExecute = false;
                                    // After install the registration script is started without
                                    // waiting for it to finish.
                                    Process.Start(startInfo);
                                }
                            }
                            m_ErrorLogWriter.Write("\n\rInstallation Status  : Success" + "\n\r\n\r");
                        }
                        else
                        {
                            m_ErrorLogWriter.Write("\n\rInstallation Status  : " + resultFromMsi.ToString() + "\n\r\n\r");
                        }

                        m_ErrorLogWriter.Write("\r\n\rEnd of the installation");
                        m_ErrorLogWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");
                    }
                    else
                    {
                        if (m_ErrorLogWriter != null)
                        {
                            m_ErrorLogWriter.Write("\n\rStart uninstallation of " + Path.GetFileName(m_InstallDetails.m_InstallationFilePath) + "\n\r\n\r");
                        }
                        // The handler is unregistered and the script is awaited before MSI
                        // removal, so the script still finds the installed files.
                        if (bIsCADThumbNail)
                        {
                            string thumbnailRegistry = Path.Combine(ThumbNailFolderPath, "DRARINIXThumbNailUnReg.bat");
                            if (File.Exists(thumbnailRegistry))
                            {
                                ProcessStartInfo startInfo = new ProcessStartInfo(thumbnailRegistry);
                                startInfo.CreateNoWindow = true;
                                startInfo.UseShellExecute = false;
                                Process oProcess = new Process();
                                oProcess.StartInfo = startInfo;
                                oProcess.Start();
                                oProcess.WaitForExit();
                            }
                        }
                        // Uninstall passes only reboot suppression and REMOVE=ALL. TARGETDIR and
                        // the custom options are not used.
                        resultFromMsi = MsiInstallProduct(m_InstallDetails.m_InstallationFilePath, "REBOOT=" + "ReallySuppress REMOVE=ALL");
                        if (resultFromMsi == 0 || resultFromMsi == ERROR_SUCCESS_REBOOT_REQUIRED)
                        {
                            m_ErrorLogWriter.Write("\n\rUnInstallation Status  : Success" + "\n\r\n\r");
                        }
                        else
                        {
                            m_ErrorLogWriter.Write("\n\rUInstallation Status  : " + resultFromMsi.ToString() + "\n\r\n\r");
                        }

                        m_ErrorLogWriter.Write("\r\n\rEnd of the UnInstallation");
                        m_ErrorLogWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");
                    }

                }
                catch (Exception Ex)
                {
                    if (m_ErrorLogWriter != null)
                    {
                        m_ErrorLogWriter.Write("\n\rException occured in MsiInstallProduct: " + Ex.GetType().ToString() + "\n\r");
                        m_ErrorLogWriter.Write("\n\r" + Ex.Message + "\n\r");
                        // The writer is closed on every exit path, so each instance can run
                        // InstallProduct only once. A second call would write to a closed writer.
                        m_ErrorLogWriter.Close();
                    }
                    return false;
                }
               
                if (m_ErrorLogWriter != null)
                {
                    m_ErrorLogWriter.Close();
                }

                if (resultFromMsi == 0 || resultFromMsi == ERROR_SUCCESS_REBOOT_REQUIRED)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (string.Compare(strExtn.ToLower(), ".zip", true) == 0)
            {
                bool bResult = false;
                try
                {
                    if (IsInstall == true)
                    {
                        if (m_ErrorLogWriter != null)
                        {
                            m_ErrorLogWriter.Write("\n\rStart installation of " + Path.GetFileName(m_InstallDetails.m_InstallationFilePath) + "\n\r\n\r");
                        }
                        UnZipApi oUnZipApi = new UnZipApi();
                        // The zip is extracted by UnZipApi, and its result becomes the return
                        // value.
                        bResult = oUnZipApi.UnZipFolder(m_InstallDetails.m_InstallationFilePath, new int[] { 1 });
                        if (bResult == true)
                        {
                            m_ErrorLogWriter.Write("\n\rInstallation Status  : Success" + "\n\r\n\r");
                        }
                        else
                        {
                            m_ErrorLogWriter.Write("\n\rInstallation Status  : " + "\n\r\n\r");
                        }

                        m_ErrorLogWriter.Write("\r\n\rEnd of the installation");
                        m_ErrorLogWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");
                    }
                    else
                    {
                        if (m_ErrorLogWriter != null)
                        {
                            m_ErrorLogWriter.Write("\n\rStart uninstallation of " + Path.GetFileName(m_InstallDetails.m_InstallationFilePath) + "\n\r\n\r");
                        }
                        string strComponentName = m_InstallDetails.ComponentName;
                        // Zip removal is delegated to the main application, which both
                        // constructors take.
                        bResult = ((ApplicationBase)m_pMainApp).UnInstallingZipComponentsDepenedentList(strComponentName, Path.GetFileName(m_InstallDetails.m_InstallationFilePath), false);
                        if (bResult == true)
                        {
                            m_ErrorLogWriter.Write("\n\rUnInstallation Status  : Success" + "\n\r\n\r");
                        }
                        else
                        {
                            m_ErrorLogWriter.Write("\n\rUInstallation Status  : " + "\n\r\n\r");
                        }

                        m_ErrorLogWriter.Write("\r\n\rEnd of the UnInstallation");
                        m_ErrorLogWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");
                    }

                }
                catch (Exception)
                {
                    if (m_ErrorLogWriter != null)
                    {
                        // This text names MsiApplyPatch, but it is written for any exception on
                        // the zip path.
                        m_ErrorLogWriter.Write("\n\rException occured in MsiApplyPatch: " + "\n\r");
                        m_ErrorLogWriter.Close();
                    }
                    return false;
                }
                if (m_ErrorLogWriter != null)
                {
                    m_ErrorLogWriter.Close();
                }
                return bResult;
            }
            return false;
        }

        /// <summary>
        /// To handle the UI for the MSI which is trying to install 
        /// </summary>
        /// <param name="context">Message Context for the MSI thats trying to install</param>
        /// <param name="messageType">what kind of message type is, the MSI is trying to get us to handle. To get the list of message
        /// type which are being supported refer "INSTALLMESSAGE" Enum values.</param>
        /// <param name="message">what the Component want us to display.</param>
        /// <returns>1 when the message was handled, -1 to use normal UI handling</returns>
        private int UIHandler(System.IntPtr context, int messageType, string message)
        {
            int returnCode = -1;
            try
            {
                // holds the values parsed from a progress message
                m_nValue = new int[4];

                // The message kind sits in the top byte of messageType. The low bits carry flags,
                // so masking with 0xFF000000 leaves a value that matches INSTALLMESSAGE.
                INSTALLMESSAGE msgkind = (INSTALLMESSAGE)(messageType & (unchecked((int)0xFF000000)));
                switch (msgkind)
                {
                    case (INSTALLMESSAGE.ACTIONDATA):
                        {
                            // DialogResult.OK is 1, which tells the installer the message was
                            // handled and suppresses its own display of it.
                            returnCode = (int)DialogResult.OK;
                            break;
                        }
                    case (INSTALLMESSAGE.ACTIONSTART):
                        {
                            returnCode = (int)DialogResult.OK;
                            break;
                        }
                    case (INSTALLMESSAGE.PROGRESS):
                        {
                            returnCode = (int)DialogResult.OK;
                            break;
                        }
                    // Error-type messages keep returnCode at -1, so the installer still applies
                    // its own handling after they are logged.
                    case (INSTALLMESSAGE.ERROR):
                        {
                            WriteErrorMessage(msgkind.ToString(), message);

                            m_bIsErrorOccured = true;

                            break;
                        }
                    case (INSTALLMESSAGE.FATALEXIT):
                        {
                            WriteErrorMessage(msgkind.ToString(), message);

                            m_bIsErrorOccured = true;

                            break;
                        }

                    case (INSTALLMESSAGE.FILESINUSE):
                        {
                            WriteErrorMessage(msgkind.ToString(), message);

                            m_bIsErrorOccured = true;

                            break;
                        }
                    case (INSTALLMESSAGE.INITIALIZE):
                        {
                            m_bInstallProcess = true;
                            WriteErrorMessage(msgkind.ToString(), message);

                            break;
                        }
                    // Out-of-disk-space marks the error but writes nothing to the log.
                    case (INSTALLMESSAGE.OUTOFDISKSPACE):
                        {
                            m_bIsErrorOccured = true;

                            break;
                        }
                    case (INSTALLMESSAGE.RESOLVESOURCE):
                        {
                            WriteErrorMessage(msgkind.ToString(), message);

                            m_bIsErrorOccured = true;

                            break;
                        }
                    case (INSTALLMESSAGE.USER):
                        {
                            WriteErrorMessage(msgkind.ToString(), message);

                            break;
                        }
                    case (INSTALLMESSAGE.WARNING):
                        {
                            WriteErrorMessage(msgkind.ToString(), message);

                            break;
                        }
                    case (INSTALLMESSAGE.INFO):
                        {
                            break;
                        }
                    case (INSTALLMESSAGE.COMMONDATA):
                        {
                            break;
                        }
                    case (INSTALLMESSAGE.TERMINATE):
                        {
                            break;
                        }
                    case (INSTALLMESSAGE.SHOWDIALOG):
                        {
                            break;
                        }
                }
            }
            catch
            {
            }
            return returnCode;
        }

        /// <summary>
        /// Just logs all the errors and information which were triggered from the install engine while the framework tries to install the component 
        /// </summary>
        /// <param name="kind">Which kind of error, the component inidcates during trying to install</param>
        /// <param name="message">the error message which the component asks to be displayed</param>
        private void WriteErrorMessage(string kind, string message)
        {
            if (kind.Length > 0)
            {
                m_ErrorLogWriter.Write("\n\rMessage Type : " + kind.ToString() + "\n\r");
            }
            if (message != null)
            {
                m_ErrorLogWriter.Write("\n\rMessage      : " + message.ToString() + "\n\r");
            }
        }

        /// <summary>
        /// Parses the progress message string sent by the installer into the progress values
        /// </summary>
        /// <param name="strProgress">String which provides the MSI installation process </param>
        /// <returns></returns>
        private bool ParseProgressString(string strProgress)
        {
            if (strProgress == null || strProgress == "")
            {
                // return false - indicating an expected string format is not there
                return false;
            }
            
            // take the string and break it according to it's type of functionality

            int i = 0;

            // Stops at the first space, so only the leading field tokens are walked. There is no
            // bound check on i, so a string with no space before its end would index past it.
            while (strProgress[i] != ' ')
            {
                switch (strProgress[i])
                {
                    case '1':
                        i = i + 3;
                        // Field 1 is read as a single digit, the character three places after the
                        // field marker, minus '0'. Example: "1: 2 2: 15 " gives m_nValue[0] = 2.
                        m_nValue[0] = Convert.ToInt32(strProgress[i]) - Convert.ToInt32('0');

                        // Needs at least three more characters after the digit, or the string is
                        // treated as malformed.
                        if (i < strProgress.Length - 3)
                        {
                            i += 2;
                        }
                        else
                        {
                            return false;
                        }
                        break;

                    case '2':
                        i = i + 3;
                        m_nValue[1] = GetIntValueFromString(strProgress, ref i);
                        // When field 1 is 2 or 3, only field 2 is taken and parsing stops there.
                        if (m_nValue[0] == 2 || m_nValue[0] == 3)
                        {
                            return true;
                        }
                        else
                        {
                            if (i < strProgress.Length - 3)
                            {
                                i++;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        break;

                    case '3':
                        i = i + 3;
                        m_nValue[2] = GetIntValueFromString(strProgress, ref i);
                        // When field 1 is 1, parsing stops after field 3.
                        if (m_nValue[0] == 1)
                        {
                            return true;
                        }
                        else
                        {
                            if (i < strProgress.Length - 3)
                            {
                                i++;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        break;

                    case '4':
                        i = i + 3;
                        m_nValue[3] = GetIntValueFromString(strProgress, ref i);
                        if (i < strProgress.Length - 3)
                        {
                            i++;
                        }
                        else
                        {
                            return true;
                        }
                        break;
                    default:
                        return false; // its an unkown string value return as false parsing. 
                }
            }
            return true;
        }

        /// <summary>
        /// To get the integer value from the message received
        /// </summary>
        /// <param name="strValue">message which has provide the integer values</param>
        /// <param name="j">index</param>
        /// <returns>the int value</returns>
        private int GetIntValueFromString(string strValue, ref int j)
        {
            int iStrBeginPos = j;
            int nValue = 0;
            bool bMarkPos = false;

            while (j < strValue.Length)
            {
                if (strValue[j] == ' ')
                {
                    bMarkPos = true;
                    break;
                }
                j = j + 1;
            }
            // The value is converted whether the scan stopped on a space or ran to the end.
            // Convert.ToInt32 throws on an empty or non-numeric slice.
            if ((!bMarkPos && j == strValue.Length) | bMarkPos)
            {
                // Example: with j starting at the '1' of "2: 15 3: 0", the slice is "15" and j is
                // left on the following space.
                nValue = Convert.ToInt32(strValue.Substring(iStrBeginPos, j - iStrBeginPos));
                return nValue;
            }
            return nValue;
        }

        /// <summary>
        /// To achieve a planned removal for all the installed components.
        /// </summary>
        /// <returns>always false, indicating that no planned removal is done</returns>
        public bool RemoveAllComponents()
        {
            // Always returns false.
            return false;
        }
        #endregion
    }
}
