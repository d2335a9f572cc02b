/*
 * Runs one Windows Installer package silently and reports on it: a .msp file is applied as a patch
 * with MsiApplyPatch, and a .msi file is either installed with MsiInstallProduct or, when
 * m_IsInstallFixComp is false, removed through msiexec /x by product code. The constructor opens
 * InstallError.log beside the executable and creates the callback delegate. InstallProduct turns
 * off the built-in UI, registers UIHandler for installer messages, builds the property string and
 * makes the blocking call. During that call UIHandler logs error-type messages, sets the error
 * flag that becomes the result, and parses progress records into m_nValue to move a shared
 * WinForms progress bar. InstallProduct closes the log writer before each of its returns, so one
 * instance serves a single call.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WelvoZo
{
    class MSIClass
    {
        #region Private Enums
        /// <summary>
        /// Bit flags for the message filter passed to MsiSetExternalUI. Several names share a bit:
        /// PROGRESS and PROPERTYDUMP are both 1 &lt;&lt; 10, INITIALIZE and VERBOSE are 1 &lt;&lt;
        /// 12, and TERMINATE and EXTRADEBUG are 1 &lt;&lt; 13. Bit 5 has no member.
        /// </summary>
        private enum INSTALLLOGMODE
        {
            INSTALLLOGMODE_FATALEXIT = (1 << 0),
            INSTALLLOGMODE_ERROR = (1 << 1),
            INSTALLLOGMODE_WARNING = (1 << 2),
            INSTALLLOGMODE_USER = (1 << 3),
            INSTALLLOGMODE_INFO = (1 << 4),
            INSTALLLOGMODE_RESOLVESOURCE = (1 << 6),
            INSTALLLOGMODE_OUTOFDISKSPACE = (1 << 7),
            INSTALLLOGMODE_ACTIONSTART = (1 << 8),
            INSTALLLOGMODE_ACTIONDATA = (1 << 9),
            INSTALLLOGMODE_COMMONDATA = (1 << 11),
            INSTALLLOGMODE_PROPERTYDUMP = (1 << 10),    // Log only on Win2k, Win9x
            INSTALLLOGMODE_VERBOSE = (1 << 12),   // Log only on Win2k, Win9x
            INSTALLLOGMODE_EXTRADEBUG = (1 << 13),   // Log only on Win2k
            INSTALLLOGMODE_PROGRESS = (1 << 10),   // External handler only
            INSTALLLOGMODE_INITIALIZE = (1 << 12),   // External handler only
            INSTALLLOGMODE_TERMINATE = (1 << 13),
            INSTALLLOGMODE_SHOWDIALOG = (1 << 14)
        };

        /// <summary>
        /// Message types as delivered to UIHandler. The type sits in the top byte of messageType,
        /// which is why UIHandler masks with 0xff000000 before switching on these values.
        /// </summary>
        private enum INSTALLMESSAGE
        {
            FATALEXIT = 0x00000000, // premature termination, possibly fatal OOM
            ERROR = 0x01000000, // formatted error message, user may cancel
            WARNING = 0x02000000, // formatted warning message, user can ignore
            USER = 0x03000000, // user request message, depending on UI level
            INFO = 0x04000000, // informative message for log
            FILESINUSE = 0x05000000, // list of files in use that need to be replaced
            RESOLVESOURCE = 0x06000000, // request to determine a valid source location
            OUTOFDISKSPACE = 0x07000000, // insufficient disk space message
            ACTIONSTART = 0x08000000, // method and message data for progress bar
            ACTIONDATA = 0x09000000, // method-specific data
            PROGRESS = 0x0A000000, // Progress bar information
            COMMONDATA = 0x0B000000, // Information not specific to a single action
            INITIALIZE = 0x0C000000, // Sent prior to UI initialization, no string data
            TERMINATE = 0x0D000000, // Sent after UI termination, no string data
            SHOWDIALOG = 0x0E000000  // Sent prior to display or authored dialog or wizard
        };

        /// <summary>
        /// UI levels for MsiSetInternalUI; of these, only INSTALLUILEVEL_NONE (2) is used, by
        /// InstallProduct.
        /// </summary>
        private enum INSTALLUILEVEL
        {
            INSTALLUILEVEL_NOCHANGE = 0,  // UI level is unchanged
            INSTALLUILEVEL_DEFAULT = 1,  // default UI is used
            INSTALLUILEVEL_NONE = 2,  // completely silent installation
            INSTALLUILEVEL_BASIC = 3,  // simple progress and error handling
            INSTALLUILEVEL_REDUCED = 4,  // authored UI, wizard dialogs suppressed
            INSTALLUILEVEL_FULL = 5,  // authored UI with wizards, progress, errors
            INSTALLUILEVEL_ENDDIALOG = 0x80,
            INSTALLUILEVEL_PROGRESSONLY = 0x40,
            INSTALLUILEVEL_HIDECANCEL = 0x20,
            INSTALLUILEVEL_SOURCERESONLY = 0x100
        };

        /// <summary>
        /// Install type argument of MsiApplyPatch; the single call site passes INSTALLTYPE_DEFAULT.
        /// </summary>
        private enum INSTALLTYPE
        {
            INSTALLTYPE_DEFAULT = 0x0,
            INSTALLTYPE_NETWORK_IMAGE = 0x1,  // An administrative image installation
            INSTALLTYPE_SINGLE_INSTANCE = 0x2   // Perform any operations in a single instance of the process
        };
        #endregion

        #region Member Variables
        /// <summary>
        /// Signature of the external UI callback that msi.dll calls for each message passing the
        /// filter; the int it returns goes back to the installer.
        /// </summary>
        public delegate int UIHandlerDelegate(IntPtr context, int messageType, String message);
        /// <summary>
        /// Position of this package in a batch, where m_uiCurrentFile packages count as already
        /// done out of m_uiTotalFiles. Both are held as double so the percentage arithmetic is done
        /// in floating point.
        /// </summary>
        private double m_uiTotalFiles;
        private double m_uiCurrentFile;
        /// <summary>
        /// The four numeric fields of the latest progress record, filled by ParseProgressString.
        /// UIHandler allocates a fresh, zeroed array on every message, so any field a record lacks
        /// reads as 0.
        /// </summary>
        private int[] m_nValue;
        /// <summary>
        /// Tick position and tick total of the current package as given by progress records; their
        /// ratio is this package's own completion fraction.
        /// </summary>
        private double m_iProgress;
        private double m_iProgressTotal;
        private SInstallDetails m_InstallDetails;
        /// <summary>
        /// Set by a master-reset record. When false, reported tick counts are subtracted from the
        /// position instead of added.
        /// </summary>
        private bool m_bForwardProgress;
        private bool m_bScriptInProgress;
        private bool m_bEnableActionData;
        /// <summary>
        /// Set by UIHandler on ERROR, FATALEXIT, FILESINUSE, OUTOFDISKSPACE and RESOLVESOURCE
        /// messages; the .msi and .msp paths of InstallProduct return its negation.
        /// </summary>
        private bool m_bIsErrorOccured;
        ProgressBar m_progressBar;

        /// <summary>
        /// Log file and writer opened in the constructor and shared by InstallProduct and
        /// WriteErrorMessage, which runs inside the callback.
        /// </summary>
        private FileStream m_ErrorLogFS;
        private StreamWriter m_ErrorLogWriter;
        /// <summary>
        /// Holds the delegate passed to MsiSetExternalUI, so the callback stays reachable for the
        /// garbage collector as long as this object does.
        /// </summary>
        UIHandlerDelegate handler;
        #endregion

        #region Platform Native Interop
        [DllImport("msi.dll", EntryPoint = "MsiSetExternalUI")]
        private extern static UInt32 MsiSetExternalUI(
            UIHandlerDelegate handler,
            int messageFilter,
            IntPtr context);

        /// <summary>
        /// Its UInt32 result is compared with 0 and 3010 by InstallProduct and otherwise written to
        /// the log as a number.
        /// </summary>
        [DllImport("msi.dll", EntryPoint = "MsiApplyPatch")]
        private extern static UInt32 MsiApplyPatch(
             String PatchPackagePath,
             String InstallPackage,
             INSTALLTYPE InstallTypeEnum,
             String CommandLineArguments);

        [DllImport("msi.dll", EntryPoint = "MsiInstallProduct")]
        private extern static UInt32 MsiInstallProduct(
            String product,
            String commandLine);

        [DllImport("msi.dll", EntryPoint = "MsiCloseHandle")]
        private extern static UInt32 MsiCloseHandle(IntPtr handle);

        [DllImport("msi.dll", EntryPoint = "MsiSetInternalUI")]
        private extern static UInt32 MsiSetInternalUI(
            int uiLevel,
            IntPtr window);

        [DllImport("msi.dll", EntryPoint = "MsiCloseAllHandles")]
        private extern static UInt32 MsiCloseAllHandles();
        #endregion

        #region Constructor
        /// <summary>
        /// Stores the batch position and package details, opens InstallError.log in the startup
        /// folder in append mode (creating it if absent) so successive runs collect in one file,
        /// and creates the callback delegate. The ProgressBar is taken by ref, but only the
        /// reference is kept. uiTotalFiles must be above zero for the percentages to mean anything.
        /// </summary>
        public MSIClass(ref System.Windows.Forms.ProgressBar progressBar, SInstallDetails InstallDetails, int uiCurrentFile, int uiTotalFiles)
        {
            m_bIsErrorOccured = false;
            m_progressBar = progressBar;
            m_InstallDetails = InstallDetails;
            m_uiCurrentFile = uiCurrentFile;
            m_uiTotalFiles = uiTotalFiles;

            m_ErrorLogFS = new FileStream(Path.Combine(Application.StartupPath, "InstallError.log"), System.IO.FileMode.Append, System.IO.FileAccess.Write);
            m_ErrorLogWriter = new System.IO.StreamWriter(m_ErrorLogFS);
            handler = new MSIClass.UIHandlerDelegate(UIHandler);
        }
        #endregion

        #region Public Functions
        public bool InstallProduct()
        {
            // Both calls go through Invoke, so the bar is changed on the thread that owns it,
            // whichever thread calls InstallProduct. The starting value is the share of packages
            // already done, rounded up: index 2 of 5 gives Ceiling(200 / 5) = 40, and index 1 of 3
            // gives Ceiling(33.3) = 34.
            m_progressBar.Invoke(new MethodInvoker(m_progressBar.Show));
            m_progressBar.Invoke(new MethodInvoker(() => m_progressBar.Value = ((int)Math.Ceiling((double)(100 * m_uiCurrentFile) / m_uiTotalFiles))));

            // Each run is framed in the log by a dashed separator and the package file name; log
            // lines are broken with \n\r pairs throughout.
            m_ErrorLogWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");
            m_ErrorLogWriter.Write("\n\rStart installation of "+ Path.GetFileName(m_InstallDetails.m_InstallationFilePath) + "\n\r\n\r");

            // The extension decides the path below: .msp means patch, .msi means install or
            // removal, and anything else, including .zip, falls through to the end and returns
            // false.
            string extension = Path.GetExtension(m_InstallDetails.m_InstallationFilePath);
            string strDefaultOptions = "";

            // Every extension except .zip gets the silent-UI setup and the property string, even
            // extensions that are rejected further down.
            if (String.Compare(extension.ToLower(), ".zip", true) != 0)
            {
                UInt32 mf = 0;
                mf = MsiSetInternalUI((int)INSTALLUILEVEL.INSTALLUILEVEL_NONE, System.IntPtr.Zero);
                // All flags are distinct bits, so the sum equals a bitwise OR:
                // 1+2+4+8+16+64+128+256+512+1024+2048+4096+8192+16384 = 32735 (0x7FDF). That sets
                // every bit from 0 to 14 except bit 5.
                int messageFilter = (int)INSTALLLOGMODE.INSTALLLOGMODE_FATALEXIT +
                    (int)INSTALLLOGMODE.INSTALLLOGMODE_ERROR +
                    (int)INSTALLLOGMODE.INSTALLLOGMODE_WARNING +
                    (int)INSTALLLOGMODE.INSTALLLOGMODE_USER +
                    (int)INSTALLLOGMODE.INSTALLLOGMODE_INFO +
                    (int)INSTALLLOGMODE.INSTALLLOGMODE_RESOLVESOURCE +
                    (int)INSTALLLOGMODE.INSTALLLOGMODE_OUTOFDISKSPACE +
                    (int)INSTALLLOGMODE.INSTALLLOGMODE_ACTIONSTART +
                    (int)INSTALLLOGMODE.INSTALLLOGMODE_ACTIONDATA +
                    (int)INSTALLLOGMODE.INSTALLLOGMODE_PROGRESS +
                    (int)INSTALLLOGMODE.INSTALLLOGMODE_COMMONDATA +
                    (int)INSTALLLOGMODE.INSTALLLOGMODE_INITIALIZE +
                    (int)INSTALLLOGMODE.INSTALLLOGMODE_TERMINATE +
                    (int)INSTALLLOGMODE.INSTALLLOGMODE_SHOWDIALOG;

                // From here on, messages whose type passes the filter are handed to UIHandler with
                // a zero context pointer.
                MsiSetExternalUI(handler, messageFilter, System.IntPtr.Zero);

                // TARGETDIR is the parent of the startup folder, so a startup folder X\Y gives
                // TARGETDIR="X". A folder with no parent is used as it is.
                string appPath = System.Windows.Forms.Application.StartupPath;
                if (appPath != null)
                {
                    DirectoryInfo strParent = Directory.GetParent(appPath);
                    if (strParent != null)
                    {
                        appPath = strParent.ToString();
                    }
                }

                strDefaultOptions = "TARGETDIR=\"" + appPath + "\"";
                // m_CommandLineOptions must not be null, since its Length is read outside any try.
                // When it is empty, fixed defaults suppress reboots, hide the product from
                // Programs and Features and force every file to be reinstalled. Otherwise the
                // supplied text replaces those defaults entirely.
                if (m_InstallDetails.m_CommandLineOptions.Length <= 0)
                {
                    strDefaultOptions += " REBOOT=ReallySuppress ARPSYSTEMCOMPONENT=1 REINSTALLMODE=a";
                }
                else
                {
                    // The options are appended with no separator, so supplied options need a
                    // leading space to stay apart from the quoted TARGETDIR value.
                    strDefaultOptions += m_InstallDetails.m_CommandLineOptions;
                }
            }

            if (String.Compare(extension.ToLower(), ".msp", true) == 0)
            {
                // A patch always adds REINSTALL=ALL on top of the install properties.
                string strPatchOptions = strDefaultOptions + "  REINSTALL=ALL";
                string strInstallPackage = "";

                try
                {
                    // Blocks until the patch finishes; UIHandler runs for the installer's messages
                    // during this call and may set m_bIsErrorOccured.
                    UInt32 nRet = MsiApplyPatch(m_InstallDetails.m_InstallationFilePath, strInstallPackage, INSTALLTYPE.INSTALLTYPE_DEFAULT, strPatchOptions);
                    // 0 means success and 3010 means success with a reboot required; both are
                    // logged as success, and any other code is logged as its number. The code only
                    // reaches the log: the method's result comes from m_bIsErrorOccured.
                    if (nRet == 0 || nRet == 3010)
                    {
                        m_ErrorLogWriter.Write("\n\rInstallation Status  : Success\n\r\n\r");
                    }
                    else
                    {
                        m_ErrorLogWriter.Write("\n\rInstallation Status  : " + nRet.ToString() + "\n\r\n\r");
                    }

                    m_ErrorLogWriter.Write("\r\n\rEnd of the installation");
                    m_ErrorLogWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");
                }
                catch (Exception ex)
                {
                    // Covers exceptions raised by the interop call itself, for example when
                    // msi.dll or the entry point cannot be loaded. The exception type and text are
                    // logged, the writer is closed and false is returned.
                    if (null != m_ErrorLogWriter)
                    {
                        m_ErrorLogWriter.Write("\n\rException occured in MsiApplyPatch: " + ex.GetType().ToString() + "\n\r");
                        m_ErrorLogWriter.Write("\n\r" + ex.Message + "\n\r");
                        m_ErrorLogWriter.Close();
                    }
                    return false;
                }

                if (null != m_ErrorLogWriter)
                {
                    m_ErrorLogWriter.Close();
                }
                // True unless UIHandler saw an error-type message during the call.
                return !m_bIsErrorOccured;
            }

            if (String.Compare(extension.ToLower(), ".msi", true) == 0)
            {
                string strOptions = "";
                
                // When m_IsInstallFixComp is false, the package file and the property string are
                // not used: the product is removed by m_ProductID through msiexec, and true is
                // returned whatever the outcome.
                if (m_InstallDetails.m_IsInstallFixComp == false)
                {
                    strOptions = "REMOVE=ALL";
                    // Blocks until the msiexec process exits.
                    MsiUninstallProduct(m_InstallDetails.m_ProductID);
                    if (null != m_ErrorLogWriter)
                    {
                        m_ErrorLogWriter.Close();
                    }
                    return true;
                }
                else
                {
                    // ACTION=INSTALL is placed before the TARGETDIR and option properties built
                    // above.
                    strOptions = "ACTION=INSTALL " + strDefaultOptions;
                }

                try
                {
                    // Blocks until the install finishes, with the same callback behaviour and
                    // status handling as the patch path.
                    UInt32 nRet = MsiInstallProduct(m_InstallDetails.m_InstallationFilePath, strOptions);
                    if (nRet == 0 || nRet == 3010)
                    {
                        m_ErrorLogWriter.Write("\n\rInstallation Status  : Success\n\r\n\r");
                    }
                    else
                    {
                        m_ErrorLogWriter.Write("\n\rInstallation Status  : " + nRet.ToString() + "\n\r\n\r");
                    }

                    m_ErrorLogWriter.Write("\r\n\rEnd of the installation");
                    m_ErrorLogWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");
                }
                catch (Exception ex)
                {
                    if (null != m_ErrorLogWriter)
                    {
                        m_ErrorLogWriter.Write("\n\rException occured in MsiInstallProduct: " + ex.GetType().ToString() + "\n\r");
                        m_ErrorLogWriter.Write("\n\r" + ex.Message + "\n\r");
                        m_ErrorLogWriter.Close();
                    }
                    return false;
                }

                if (null != m_ErrorLogWriter)
                {
                    m_ErrorLogWriter.Close();
                }
                return !m_bIsErrorOccured;
            }

            // Reached for .zip and for any extension other than .msp and .msi.
            if (null != m_ErrorLogWriter)
            {
                m_ErrorLogWriter.Close();
            }
            return false;
        }
        #endregion

        #region Callbacks
        /// <summary>
        /// Callback called by msi.dll. It classifies each message by its top byte, logs error-type
        /// messages and sets the error flag, then offers every message text to ParseProgressString
        /// and, on a match, updates the progress state and the bar. It returns 1 for ACTIONDATA,
        /// ACTIONSTART and PROGRESS and -1 for every other type. Any exception inside is swallowed
        /// and the current res is returned.
        /// </summary>
        private int UIHandler(IntPtr context, int messageType, String message)
        {
            int res = -1;
            UInt32 nRecordcount = 0;
            try
            {
                m_nValue = new int[4];
                // Masking keeps only the type byte and drops flag bits in the lower bytes; for
                // example, 0x0A000000 plus low flags becomes 0x0A000000, which is PROGRESS.
                int iMessageType = (int)(0xff000000L & ((int)messageType));
                switch ((INSTALLMESSAGE)iMessageType)
                {
                    case INSTALLMESSAGE.ACTIONDATA:
                        {
                            res = 1;
                            break;
                        }
                    case INSTALLMESSAGE.ACTIONSTART:
                        {
                            res = 1;
                            break;
                        }
                    case INSTALLMESSAGE.PROGRESS:
                        {
                            res = 1;
                            break;
                        }
                    // ERROR, FATALEXIT and OUTOFDISKSPACE hide the bar, log the message and mark
                    // the run as failed. FILESINUSE and RESOLVESOURCE do the same without hiding
                    // the bar.
                    case INSTALLMESSAGE.ERROR:
                        {
                            m_progressBar.Invoke(new MethodInvoker(m_progressBar.Hide));
                            WriteErrorMessage(((INSTALLMESSAGE)iMessageType).ToString(), message);
                            m_bIsErrorOccured = true;
                            break;
                        }
                    case INSTALLMESSAGE.FATALEXIT:
                        {
                            m_progressBar.Invoke(new MethodInvoker(m_progressBar.Hide));
                            WriteErrorMessage(((INSTALLMESSAGE)iMessageType).ToString(), message);
                            m_bIsErrorOccured = true;
                            break;
                        }
                    case INSTALLMESSAGE.FILESINUSE:
                        {
                            WriteErrorMessage(((INSTALLMESSAGE)iMessageType).ToString(), message);
                            m_bIsErrorOccured = true;
                            break;
                        }
                    case INSTALLMESSAGE.INITIALIZE:
                        {
                            ++nRecordcount;
                            break;
                        }
                    case INSTALLMESSAGE.OUTOFDISKSPACE:
                        {
                            m_progressBar.Invoke(new MethodInvoker(m_progressBar.Hide));
                            WriteErrorMessage(((INSTALLMESSAGE)iMessageType).ToString(), message);
                            m_bIsErrorOccured = true;
                            break;
                        }
                    case INSTALLMESSAGE.RESOLVESOURCE:
                        {
                            WriteErrorMessage(((INSTALLMESSAGE)iMessageType).ToString(), message);
                            m_bIsErrorOccured = true;
                            break;
                        }
                    case INSTALLMESSAGE.TERMINATE:
                        {
                            // The installer UI has ended, so the bar is hidden without touching
                            // the error flag.
                            m_progressBar.Invoke(new MethodInvoker(m_progressBar.Hide));
                            break;
                        }
                    case INSTALLMESSAGE.USER:
                        {
                            // USER and WARNING text is logged but does not fail the run.
                            WriteErrorMessage(((INSTALLMESSAGE)iMessageType).ToString(), message);
                            break;
                        }
                    case INSTALLMESSAGE.WARNING:
                        {
                            WriteErrorMessage(((INSTALLMESSAGE)iMessageType).ToString(), message);
                            break;
                        }
                    case INSTALLMESSAGE.INFO:
                        {
                            // INFO, COMMONDATA, SHOWDIALOG and unlisted types are ignored here but
                            // still go through the progress parsing below.
                            break;
                        }
                    case INSTALLMESSAGE.COMMONDATA:
                        {
                            break;
                        }
                    case INSTALLMESSAGE.SHOWDIALOG:
                        {
                            break;
                        }
                    default:

                        break;
                }
                
                // Runs for every message type, not only PROGRESS. Texts that do not begin with a
                // field number make ParseProgressString return false and are skipped.
                if (ParseProgressString(message))
                {
                    int nMessageType = m_nValue[0];
                    switch (nMessageType)
                    {
                        // Master Reset Section
                        case 0:
                            // Master reset (type 0): field 2 gives the new tick total when it is
                            // positive, field 3 is 0 for forward progress, and field 4 equal to 1
                            // marks script execution.
                            if (m_nValue[1] > 0)
                            {
                                m_iProgressTotal = m_nValue[1];
                            }
                            if (m_nValue[2] == 0)
                            {
                                m_bForwardProgress = true;
                            }
                            else
                            {
                                m_bForwardProgress = false;
                            }
                            m_bScriptInProgress = m_nValue[3] == 1;
                            break;
                        // Action info
                        case 1:
                            // Action info (type 1): when field 3 is positive, action data is
                            // turned off. Otherwise the position is overwritten with field 2,
                            // negated when progress runs backward.
                            if (m_nValue[2] > 0)
                            {
                                m_bEnableActionData = false;
                            }
                            else
                            {
                                m_iProgress = (m_bForwardProgress ? m_nValue[1] : (-1 * m_nValue[1]));
                                m_bEnableActionData = true;
                            }
                            break;
                        // Progress Report Section
                        case 2:
                            {
                                // Progress report (type 2): ignored until a total is known, so the
                                // ratio below is never taken over zero ticks.
                                if (0.0 == m_iProgressTotal)
                                    break;
                                // Field 2 ticks are added to the position, or subtracted when
                                // progress runs backward.
                                m_iProgress += (m_bForwardProgress ? m_nValue[1] : (-1 * m_nValue[1]));
                                if (m_iProgress > 0)
                                {
                                    // Overall percentage, rounded down: package 1 of 4 with 500 of
                                    // 1000 ticks gives floor(100 * 1.5 / 4) = floor(37.5) = 37.
                                    // Values of 100 or more are not applied, so this path never
                                    // sets the bar to 100.
                                    int nn = ((int)Math.Floor((double)(100 * (m_uiCurrentFile + (m_iProgress / m_iProgressTotal))) / m_uiTotalFiles));
                                    if (nn < 100)
                                        m_progressBar.Invoke(new MethodInvoker(() => m_progressBar.Value = nn));
                                }
                            }
                            break;
                        // Progress Add Section
                        case 3:
                            // Progress add (type 3): field 2 replaces the tick total rather than
                            // adding to it.
                            m_iProgressTotal = m_nValue[1];
                            break;
                        default:
                            break;
                    };
                }
            }
            catch
            {
                // Do Nothing

            }
            return res;
        }

        /// <summary>
        /// Appends one message to the log: the type name when it is non-empty and the text when it
        /// is non-null, each framed by \n\r pairs. It runs from inside UIHandler while an install
        /// call is in progress.
        /// </summary>
        private void WriteErrorMessage(string kind, string message)
        {
            if (kind.Length > 0)
            {
                m_ErrorLogWriter.Write("\n\rMessage Type : " + kind.ToString() + "\n\r");
            }
            if (null != message)
            {
                m_ErrorLogWriter.Write("\n\rMessage      : " + message.ToString() + "\n\r");
            }
        }

        /// <summary>
        /// Reads a progress record of the form "1: a 2: b 3: c 4: d" into m_nValue[0..3],
        /// dispatching on the field number at each position. Parsing stops once the fields needed
        /// for the record type are read: after field 2 for types 2 and 3, and after field 3 for
        /// type 1. For example, "1: 0 2: 100 3: 0 4: 1" (21 chars) yields 0, 100, 0, 1 and returns
        /// true. Text that starts with another character returns false; text that starts with a
        /// space returns true with all values still 0.
        /// </summary>
        private bool ParseProgressString(string strProgress)
        {
            if (null == strProgress || "" == strProgress)
            {
                return false;
            }
            int i = 0;
            // Each case moves i to the next field number, so the loop only ends through a return
            // or on a space at a field position.
            while (strProgress[i] != ' ')
            {
                switch (strProgress[i])
                {
                    case '1':
                        {
                            // Field 1 is read as a single digit three characters after its number
                            // ('1', ':', ' '). Then i jumps over the digit and the following space
                            // to the next field number: 3 becomes 5.
                            i = i + 3;
                            m_nValue[0] = Convert.ToInt32(strProgress[i]) - '0';

                            // A record too short to hold another field after the type digit is
                            // rejected.
                            if (i < strProgress.Length - 3)
                            {
                                i = i + 2;
                            }
                            else
                            {
                                return false;
                            }
                            break;
                        }
                    case '2':
                        {
                            i = i + 3;
                            // GetIntValueFromString leaves i on the space after the value (or at
                            // the end), so i++ below lands on the next field number.
                            m_nValue[1] = GetIntValueFromString(strProgress, ref i);
                            switch (m_nValue[0])
                            {
                                case 2:
                                case 3:
                                    return true;
                            };
                            if (i < strProgress.Length - 3)
                            {
                                i++;
                            }
                            else
                            {
                                return true;
                            }
                            break;
                        }
                    case '3':
                        {
                            i = i + 3;
                            m_nValue[2] = GetIntValueFromString(strProgress, ref i);
                            if (m_nValue[0] == 1)
                            {
                                return true;
                            }
                            if (i < strProgress.Length - 3)
                            {
                                i++;
                            }
                            else
                            {
                                return true;
                            }
                            break;
                        }
                    case '4':
                        {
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
                        }
                    default:
                        return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Parses the characters from j up to the next space or the end of the string, and leaves j
        /// there. The check after the loop holds on every exit, so the substring is always
        /// converted; an empty or non-numeric run makes Convert.ToInt32 throw, which UIHandler's
        /// catch absorbs. Starting at index 8 of "1: 0 2: 100 3: 0 4: 1", it returns 100 with j =
        /// 11.
        /// </summary>
        private int GetIntValueFromString(string strValue, ref int j)
        {
            int nIndex = j;
            int nReturnValue = 0;
            bool BreakTrue = false;

            while (j < strValue.Length)
            {
                if (strValue[j] == ' ')
                {
                    BreakTrue = true;
                    break;
                }
                j++;
            }

            if ((BreakTrue == false && j == strValue.Length) || BreakTrue == true)
            {
                nReturnValue = Convert.ToInt32(strValue.Substring(nIndex, j - nIndex));
                return nReturnValue;
            }

            return nReturnValue;
        }

        private void MsiUninstallProduct(string PCode)
        {
            // Double quotes are stripped from the product code and null becomes an empty string,
            // so the code stays one quoted argument to msiexec.exe, which is run from the system
            // folder with /x and /quiet.
            string strCmdArgs = "/x \"" + (PCode ?? "").Replace("\"", "") + "\" /quiet";

            ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(Environment.SystemDirectory, "msiexec.exe"), strCmdArgs);
            startInfo.WorkingDirectory = Environment.SystemDirectory;
            startInfo.UseShellExecute = false;

            Process myProcess;
            myProcess = Process.Start(startInfo);
            // Blocks until msiexec exits; the exit code is not read here.
            myProcess.WaitForExit();

            return;
        }
        #endregion
        ~MSIClass()
        {
            // The finalizer only clears the delegate field.
            handler = null;
        }


 

    }
}
