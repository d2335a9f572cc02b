/*
 * Runs one external converter process per CAD input file on its own thread and turns the
 * converter's standard output into an XML translation summary, which is then rendered as an HTML
 * log beside the output file. The constructor loads the summary template and builds the
 * command-line wrapper. ProcessCADFile starts the worker thread, which runs the converter to
 * completion, reruns it once in quick view on exit code -1000, and sets the final status. While
 * the converter runs, each output line goes through cmdProcess_OutputDataReceived, which updates
 * the progress bar and the shared summary document. Pause, Resume and Abort act on cmdProcess from
 * other threads.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Runtime.InteropServices;
using UIOpAccess;
using System.Xml;
using DRARINIX.EnSuiteUIUtility;
using System.Reflection;

namespace DRARINIX.CADDocuments
{
    class CADFileProcess
    {
        /// <summary>
        /// Supplies the converter path, the command-line arguments and the input path; it is
        /// replaced by a wrapper without quick view when a quick-view run asks for a rerun.
        /// </summary>
        private AccessUIOpIntegrationTranslation m_ObjAcc;

        Thread m_Thread;
        /// <summary>
        /// The converter that is running, or null before the first start and after a normal finish;
        /// Pause, Resume and Abort return at once while it is null, and they use the object itself
        /// as their lock.
        /// </summary>
        Process cmdProcess;
        /// <summary>
        /// Row for this file in the batch list; it is also the lock that makes output lines be
        /// handled one at a time.
        /// </summary>
        public ListViewItem m_ListItem;
        private static readonly Object UniqueFileCount_accessLock = new Object();
        private ParallelProcessingManager m_ProcessManager;
        /// <summary>
        /// Count passed to the progress bar for each component-name line; it starts at 1, rises by
        /// one per component and is set to 0 when a converter run ends.
        /// </summary>
        private int iCurrProgressIndex = 1;

        //Path for output html file
        XmlDocument m_TransSummaryXML = null;
        /// <summary>
        /// Null until the worker finishes, then "Success", "Failed" or "Terminated".
        /// </summary>
        string m_strExitStatus = null;
        string m_strOutputLogFilePath = null;
        string m_sOutputfilePath = null;
        string m_CurrentComponent = string.Empty;
        /// <summary>
        /// ComponentInfo element that message, count and error lines are written into; it is
        /// created on demand when such a line arrives before any component header.
        /// </summary>
        XmlNode m_CurrentComponentXmlNode = null;
        /// <summary>
        /// Set by Abort and read by RunTranslationProcess after the wait, where it turns the result
        /// into -1234.
        /// </summary>
        bool IsFileTerminated = false;
        string m_sInputFilePath;
        /// <summary>
        /// Number of unique parts read from a "Unique File Count:" line; while it is 0, body and
        /// face progress lines drive the progress bar instead.
        /// </summary>
        private int m_iTotalUniqueParts = 0;

        // Parts progress indexes
        private int totalBdyCnt_PartFile = 0;
        /// <summary>
        /// Body index and total from the last body progress line, kept so that later face progress
        /// lines are shown against the body they belong to.
        /// </summary>
        private int curBdyIndex_PartFile = 0;

        /// <summary>
        /// Access right for OpenThread that allows SuspendThread and ResumeThread on the returned
        /// handle.
        /// </summary>
        private const int THREAD_SUSPEND_RESUME = 0x0002;

        // Methods to suspend/resume the process threads
        [DllImport("kernel32.dll")]
        static extern IntPtr OpenThread(int dwDesiredAccess, bool bInheritHandle,
                                        uint dwThreadId);

        [DllImport("kernel32.dll")]
        static extern uint SuspendThread(IntPtr hThread);

        [DllImport("kernel32.dll")]
        static extern uint ResumeThread(IntPtr hThread);

        // Where there is no kernel32 (Linux, macOS) the converter is stopped and continued as a whole
        // process with signals; Mono reports every process there as not responding.
        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
        /// <summary>
        /// Signal numbers passed to kill, which stops and continues the converter as a whole
        /// process rather than thread by thread.
        /// </summary>
        private const int SIGCONT = 18;
        private const int SIGSTOP = 19;

        [DllImport("libc")]
        static extern int kill(int pid, int sig);

        /// <summary>
        /// Everything that describes the run is fixed here. The summary template gets the output
        /// path, build date, application name, local processing time and input path. The wrapper
        /// takes the quick-view flag, output format and version from the manager. No work starts
        /// until ProcessCADFile.
        /// </summary>
        public CADFileProcess(string InputfilePath_in, string OutputfilePath_in, ListViewItem ListItem, 
                              ParallelProcessingManager l_ProcessManager, string AppBuildDate, string AppName)
        {
            m_ListItem = ListItem;
            m_ProcessManager = l_ProcessManager;

            m_sOutputfilePath = OutputfilePath_in; // full path of the output file
            // The log uses the output's folder and base name, so out/part.xyz gives out/part.html.
            m_strOutputLogFilePath = Path.Combine(Path.GetDirectoryName(OutputfilePath_in),
                                     Path.GetFileNameWithoutExtension(OutputfilePath_in) + ".html");

            // Initialize HTML Log file
            Assembly assm = Assembly.GetAssembly(this.GetType());
            // TranslationSummary.xml is an embedded resource; its nodes are filled here and by the
            // output handler, then rendered by GenerateCADProcessHTMLLog.
            string streamName = GeneralUtility.GetManifestResourceName(assm, "TranslationSummary.xml");
            Stream stream = assm.GetManifestResourceStream(streamName);

            m_TransSummaryXML = new XmlDocument();
            m_TransSummaryXML.Load(stream);

            m_TransSummaryXML.SelectSingleNode(@"TranslationSummary/OutputFile").InnerText = OutputfilePath_in;
            m_TransSummaryXML.SelectSingleNode(@"TranslationSummary/BuildDate").InnerText = AppBuildDate;
            m_TransSummaryXML.SelectSingleNode(@"TranslationSummary/ApplicationName").InnerText = AppName;
            DateTime dateTime = DateTime.Now;
            string dt = dateTime.ToLongDateString() + " " + dateTime.ToLongTimeString();
            m_TransSummaryXML.SelectSingleNode(@"TranslationSummary/ProcessedTime").InnerText = dt;
            m_TransSummaryXML.SelectSingleNode(@"TranslationSummary/InputFile").InnerText = InputfilePath_in;

            m_sInputFilePath = InputfilePath_in;

            m_ObjAcc = new AccessUIOpIntegrationTranslation(InputfilePath_in, OutputfilePath_in, m_ProcessManager.m_bIsQuickView,
                                                            m_ProcessManager.m_strEsOutputFileFormat, m_ProcessManager.m_iEsOutputFileVersion);

        }

        public string TranslationStatus
        {
            get
            {
                return m_strExitStatus;
            }
        }

        public string OutputLogFilePath
        {
            get
            {
                return m_strOutputLogFilePath;
            }
        }

        public string InputCADFilePath
        {
            get
            {
                return m_ObjAcc.InputCADFilePath;
            }
        }

        /// <summary>
        /// Runs on the worker thread from start to finish for one file: it adds the row's progress
        /// bar, creates the output folder if needed, runs the converter, maps the exit code to a
        /// status and colour, writes the HTML log and updates the row.
        /// </summary>
        private void StartIndividualCADFileProcess()
        {
            ((Batch)m_ProcessManager.m_Form).AddProgressBar(m_ListItem);
            ExtractProcessOptions(m_ObjAcc.CmdLineArgs);

            string ODir = Path.GetDirectoryName(m_sOutputfilePath);
            if (!Directory.Exists(ODir))
            {
                // if it does not exist, create it
                Directory.CreateDirectory(ODir);
            }

            int iExitCode = RunTranslationProcess();

            // If the batch window was closed while the converter ran, no log is written and the
            // row is left untouched.
            if (m_ProcessManager.m_Form.IsDisposed)
                return;

            // here we can parse update the UI for the Translation log
            // Parse the HTML Log structure after process is complete

            m_strExitStatus = "Success";
            Color clrExitStatus = Color.Green;

            if (iExitCode < 0)
            {
                // In quick view, -1000 asks for a full run. A new wrapper without quick view is
                // built for the same input, and the ComponentInfo elements from the first run are
                // removed so they are not reported twice. Then the converter runs again.
                // RunTranslationProcess skipped the manager bookkeeping for the -1000 run, so that
                // bookkeeping happens only once, after the rerun.
                if (iExitCode == -1000 && m_ProcessManager.m_bIsQuickView)
                {
                    // clean the info for SAT xml file
                    // We need to rerun and generate SAT file with entity attributes
                    string sTempInputFilePath = InputCADFilePath;
                    m_ObjAcc = null;
                    m_ObjAcc = new AccessUIOpIntegrationTranslation(sTempInputFilePath,
                                                                    m_sOutputfilePath, false,
                                                                    m_ProcessManager.m_strEsOutputFileFormat,
                                                                    m_ProcessManager.m_iEsOutputFileVersion);
                    CleanCompInfoInLogXML();
                    iExitCode = RunTranslationProcess();
                }

                // The last exit code decides the status: -1234 gives Terminated, any other
                // negative code gives Failed, and zero or above keeps Success. In both failure
                // cases the output path shown in the log is blanked.
                if (iExitCode == -1234)
                {
                    // Terminated
                    m_strExitStatus = "Terminated";
                    clrExitStatus = Color.Tomato;
                    m_TransSummaryXML.SelectSingleNode(@"TranslationSummary/OutputFile").InnerText = "";
                }
                else if (iExitCode < 0)
                {
                    // failed
                    m_strExitStatus = "Failed";
                    clrExitStatus = Color.Tomato;
                    m_TransSummaryXML.SelectSingleNode(@"TranslationSummary/OutputFile").InnerText = "";
                }
            }

            GenerateCADProcessHTMLLog();
            ((Batch)m_ProcessManager.m_Form).UpdateProgressBarInfo(m_ListItem, clrExitStatus, m_strExitStatus, OutputLogFilePath);
        }

        /// <summary>
        /// Blocks until the converter exits. It returns -1 when there is no wrapper object or when
        /// starting or waiting throws, -1234 after Abort, and otherwise the process exit code.
        /// </summary>
        private int RunTranslationProcess()
        {
            if (m_ObjAcc == null)
                return -1;

            // Standard output is redirected and decoded as UTF-8 so the summary can be built line
            // by line while the converter runs; no window and no error dialog are shown.
            ProcessStartInfo si = new ProcessStartInfo(m_ObjAcc.ExePath);
            si.ErrorDialog = false;
            si.UseShellExecute = false;
            si.RedirectStandardOutput = true;
            si.CreateNoWindow = true;
            si.Arguments = m_ObjAcc.CmdLineArgs;
            si.StandardOutputEncoding = System.Text.Encoding.UTF8;

            if (cmdProcess != null)
                cmdProcess = null;

            cmdProcess = new Process();
            cmdProcess.StartInfo = si;
            cmdProcess.EnableRaisingEvents = true;
            // The handler is attached to this Process instance only; a rerun creates a new
            // instance and attaches it again.
            cmdProcess.OutputDataReceived += new DataReceivedEventHandler(this.cmdProcess_OutputDataReceived);

            int iExitCode = 0;
            try
            {
                cmdProcess.Start();
                // BeginOutputReadLine must follow Start. From here on, output lines are raised on
                // thread-pool threads while this thread blocks in WaitForExit.
                cmdProcess.BeginOutputReadLine();

              if (!cmdProcess.HasExited)
              {
                cmdProcess.WaitForExit();
              }

              // A Unix exit status is one byte: the converter's negative codes arrive modulo 256 (-1 as 255).
              iExitCode = Environment.OSVersion.Platform == PlatformID.Unix ? (sbyte)cmdProcess.ExitCode : cmdProcess.ExitCode;

              // This sends out the OnClose upon Termination of batch app process.
              if (IsFileTerminated)
              {
                return -1234;
              }

              // For quickview re-run, iterrate loop once for same cad file
              if (iExitCode == -1000 && m_ProcessManager.m_bIsQuickView)
                {
                }
                else
                {
                    m_ProcessManager.RemoveActiveProcess(this);
                    m_ProcessManager.UpdateRemainingfilesList(this);

                    // Decrease the Thread Count
                    lock (m_ProcessManager.m_ThreadCountLock) { m_ProcessManager.ActiveThreadCount--; }
                }

                // Clean
                cmdProcess = null;
                si = null;
            }
            catch (Exception)
            {
                // The converter did not start or could not be waited for: the file fails, and the
                // manager still hears that it ended.
                iExitCode = -1;
                m_ProcessManager.RemoveActiveProcess(this);
                m_ProcessManager.UpdateRemainingfilesList(this);
                lock (m_ProcessManager.m_ThreadCountLock) { m_ProcessManager.ActiveThreadCount--; }
            }
            // Reset so that a rerun counts components again; its first component line reports 0.
            iCurrProgressIndex = 0;

            return iExitCode;
        }

        #region HTML Log File Generation

        /// <summary>
        /// Removes every ComponentInfo child of the summary root and forgets the current component,
        /// so that output from a rerun starts fresh component entries.
        /// </summary>
        private void CleanCompInfoInLogXML()
        {
            if (m_TransSummaryXML == null)
                return;

            XmlElement root = m_TransSummaryXML.DocumentElement;
            XmlNodeList nodes = root.SelectNodes("ComponentInfo");
            foreach (XmlNode node in nodes)
            {
                root.RemoveChild(node);
            }

            m_CurrentComponent = null;
            m_CurrentComponentXmlNode = null;
        }

        private void ExtractProcessOptions(string cmdLineArg)
        {
            if (m_TransSummaryXML == null)
                return;

            XmlNode transOptionsNode = m_TransSummaryXML.SelectSingleNode(@"TranslationSummary/TranslationOption");
            string[] args = cmdLineArg.Split(new char[] { ' ' });

            foreach (string str in args)
            {
                if (str.StartsWith("g:"))
                {
                    int bitmask = Convert.ToInt32(str.Trim(new char[] { 'g', ':' }));

                    if ((bitmask & 1) == 1) // solids
                    {
                        string sOn = "On";
                        transOptionsNode.SelectSingleNode("Solids").InnerText = sOn;
                    }
                    if ((bitmask & 2) == 2) // sheets
                    {
                        string sOn = "On";
                        transOptionsNode.SelectSingleNode("Sheets").InnerText = sOn;
                    }
                    if ((bitmask & 4) == 4) // wireframes
                    {
                        string sOn = "On";
                        transOptionsNode.SelectSingleNode("Wireframes").InnerText = sOn;
                    }
                    if ((bitmask & 16) == 16) // datums
                    {
                        string sOn = "On";
                        transOptionsNode.SelectSingleNode("Datums").InnerText = sOn;
                    }
                    if ((bitmask & 8) == 8) //points
                    {
                        string sOn = "On";
                        transOptionsNode.SelectSingleNode("Points").InnerText = sOn;
                    }
                    if ((bitmask & 64) == 64) //facetbodies
                    {
                        string sOn = "On";
                        transOptionsNode.SelectSingleNode("Facets").InnerText = sOn;
                    }
                    if ((bitmask & 128) == 128) //PMI
                    {
                        string sOn = "On";
                        transOptionsNode.SelectSingleNode("PMI").InnerText = sOn;
                    }
                }
                else if (str.StartsWith("z:3"))
                {
                    string sOn = "On";
                    transOptionsNode.SelectSingleNode("HiddenGeometry").InnerText = sOn;
                }
            }
        }

        /// <summary>
        /// Returns at once; all converter work and UI updates happen on the new thread. An
        /// exception while creating or starting the thread is ignored, and the row then never gets
        /// a status.
        /// </summary>
        public void ProcessCADFile()
        {
            try
            {
                m_Thread = new Thread(StartIndividualCADFileProcess);
                m_Thread.Start();
            }
            catch (Exception)
            { }
        }

        //
        // This event is for processing the Standard Output, i.g. the Log and Error messages
        // received earlier from the process.
        // The stndOutData parameter contains the message
        //
        private void cmdProcess_OutputDataReceived(Object sender, DataReceivedEventArgs e)
        {
            // Output lines arrive on thread-pool threads. Locking the list item keeps them from
            // writing to the summary document and the current-component state at the same time. An
            // exception while parsing a line drops only that line.
            lock (m_ListItem)
            {
                try
                {
                    if (string.IsNullOrEmpty(e.Data))
                        return;

                    // read UniqueFileCount if needed to read progress info from the log(rather than AccessUIOp process)
                    if (e.Data.Contains("Unique File Count:"))
                    {
                        int iStartTextIndex = e.Data.IndexOf("[ ");
                        if (iStartTextIndex != -1)
                        {
                            char[] delimiter = new char[] { ' ' };
                            string[] data = e.Data.Substring(iStartTextIndex, e.Data.Length - iStartTextIndex).Split(delimiter);
                            if (data.Length != 0)
                            {
                                m_iTotalUniqueParts = Convert.ToInt32(data[1]);
                            }
                        }
                    }

                    // check for progress update
                    if (e.Data.Contains("Reading"))
                    {
                        // No need to read progress info from log if we already got that from AccessUIOp
                        if (!m_ProcessManager.m_Form.IsDisposed && m_iTotalUniqueParts == 0)
                        {
                            int curProgress = 0;
                            int totalProgress = 0;

                            if (e.Data.Contains("Reading Processing Body"))
                            {
                                // this provides the no. of solids/bodies processes out of total no.
                                AccessUIOpIntegrationTranslation.GetProgressStatusInfo(e.Data, ref curBdyIndex_PartFile, ref totalBdyCnt_PartFile);

                                if (curBdyIndex_PartFile != -1 && totalBdyCnt_PartFile != -1)
                                {
                                    ((Batch)m_ProcessManager.m_Form).UpdatePartFileProgressBar(m_ListItem,
                                                                    curBdyIndex_PartFile, totalBdyCnt_PartFile,
                                                                    curProgress, totalProgress);
                                }
                            }
                            else if (e.Data.Contains("Reading Processing Face"))
                            {
                                AccessUIOpIntegrationTranslation.GetProgressStatusInfo(e.Data, ref curProgress, ref totalProgress);

                                if (curProgress != -1 && totalProgress != -1)
                                {
                                    // this provides the no. of faces processed out of total no. for given body a/o solid under processing
                                    ((Batch)m_ProcessManager.m_Form).UpdatePartFileProgressBar(m_ListItem,
                                                                    curBdyIndex_PartFile, totalBdyCnt_PartFile,
                                                                    curProgress, totalProgress);
                                }
                            }
                        }

                        return;
                    }

                    string rawOutputString = e.Data;

                    // The message ID is the fourth space-separated token; for example, "MessageLog
                    // [ ID: -1 ]: ..." yields -1. An ID of -1 starts a new component, 0 is a model
                    // name or information text, and any other value is an error for that entity.
                    if (rawOutputString.Contains("MessageLog ["))
                    {
                        int iStopLogId = Convert.ToInt32(rawOutputString.Split(new char[] { ' ' })[3]);

                        if (iStopLogId == -1)
                        {
                            // Creating new Component info XML node
                            m_CurrentComponentXmlNode = GetComponentInfoXmlNode();
                            FillComponentNameToLogXML(rawOutputString, m_CurrentComponentXmlNode);
                        }
                        else if (iStopLogId == 0)
                        {
                            // Lines that come before any component header go to a default
                            // component named after the input file.
                            if (m_CurrentComponentXmlNode == null)
                            {
                                // Creating new Component info XML node
                                SetDefaultComponentInfoXML();
                            }

                            // Check if it is info or model name message
                            string sMsgText = "MessageLog [ ID: 0 ]:";
                            // The text after the ID 0 prefix keeps its leading space.
                            int iStartTextIndex = rawOutputString.IndexOf(sMsgText, 0);
                            string sModifiedStr = rawOutputString.Substring(iStartTextIndex + sMsgText.Length);

                            if (sModifiedStr.Contains("CATIA Model:"))
                            {
                                m_CurrentComponentXmlNode = GetComponentInfoXmlNode();
                                FillV4ComponentNameToLogXML(rawOutputString, m_CurrentComponentXmlNode);
                            }
                            else
                            {
                                // info message, so just set the messages
                                m_CurrentComponentXmlNode.SelectSingleNode(@"InformationMessage").InnerText = sModifiedStr;
                            }
                        }
                        else
                        {
                            if (m_CurrentComponentXmlNode == null)
                            {
                                SetDefaultComponentInfoXML();
                            }

                            // Fill error message in XML
                            FillErrorLogInfoToLogXML(rawOutputString, m_CurrentComponentXmlNode);
                        }
                    }
                    else
                    {
                        // Lines without a message prefix can be entity counts or times;
                        // FillTranslationLogXML drops any other line.
                        if (m_CurrentComponentXmlNode == null)
                        {
                            SetDefaultComponentInfoXML();
                        }

                        FillTranslationLogXML(rawOutputString, m_CurrentComponentXmlNode);
                    }
                }
                catch (Exception)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Appends a new ComponentInfo element and names it with the input file's name and
        /// extension; it is used when output arrives with no component yet.
        /// </summary>
        private void SetDefaultComponentInfoXML()
        {
            // Creating new Component info XML node
            m_CurrentComponentXmlNode = GetComponentInfoXmlNode();
            XmlNode componentNameTagNode = m_CurrentComponentXmlNode.SelectSingleNode(@"ComponentName");

            if (componentNameTagNode != null)
            {
                string sModelFileNamedWithExt = Path.GetFileName(InputCADFilePath);
                componentNameTagNode.InnerText = sModelFileNamedWithExt;
            }
        }

        /// <summary>
        /// Each call reloads the embedded ComponentInfo.xml template, imports a deep copy of its
        /// root into the summary document and appends it under the summary root, so every call adds
        /// one more component entry.
        /// </summary>
        private XmlNode GetComponentInfoXmlNode()
        {
            XmlNode importedNode = null;
            Assembly assm = Assembly.GetAssembly(this.GetType());

            string streamName = GeneralUtility.GetManifestResourceName(assm, "ComponentInfo.xml");
            Stream stream = assm.GetManifestResourceStream(streamName);

            XmlNode XMLObject = null;
            XmlDocument XMLComponentTemplate = new XmlDocument();
            XMLComponentTemplate.Load(stream);

            XMLObject = XMLComponentTemplate.DocumentElement.CloneNode(true);

            importedNode = m_TransSummaryXML.ImportNode(XMLObject, true);
            m_TransSummaryXML.DocumentElement.AppendChild(importedNode);

            return importedNode;
        }

        /// <summary>
        /// Appends a deep copy of the first ComponentInfo element, with its current contents, to
        /// the same parent and returns the copy; it returns null when the summary has no such
        /// element.
        /// </summary>
        private XmlNode CloneComponentXMLStructure()
        {
            string sXMLFirstElementTag = "ComponentInfo";

            XmlNode parentXMLNode = m_TransSummaryXML.DocumentElement.SelectSingleNode(sXMLFirstElementTag);
            XmlNode clonedXMLNode = null;

            if (parentXMLNode != null)
            {
                clonedXMLNode = parentXMLNode.CloneNode(true);
                parentXMLNode.ParentNode.AppendChild(clonedXMLNode);
            }

            return clonedXMLNode;
        }

        /// <summary>
        /// Sends an unprefixed line on by its text: "Output " lines give entity counts, "Import
        /// time" and "Export time" lines give timings, and any other line is dropped.
        /// </summary>
        private void FillTranslationLogXML(string rawOutputString, XmlNode componentXML)
        {
            if (rawOutputString.Contains("Output "))
            {
                FillTranslationSummaryXMLNodes(rawOutputString, componentXML);
            }
            else if (rawOutputString.Contains("Import time"))
            {
                FillImportExportTimeToLogXML(rawOutputString, true);
            }
            else if (rawOutputString.Contains("Export time"))
            {
                FillImportExportTimeToLogXML(rawOutputString, false);
            }
        }

        /// <summary>
        /// Counts sit at fixed space-separated positions after the label. For two-word labels such
        /// as "BREP Solids:", the available count is token 3 and the successful count token 6; for
        /// one-word labels such as "Wireframes:", tokens 2 and 5. With "Output BREP Solids: 12 a b
        /// 10" the entry gets 12 and 10. If the line is too short for the second count, that count
        /// stays "0".
        /// </summary>
        private void FillTranslationSummaryXMLNodes(string rawOutputString, XmlNode componentXML)
        {
            if (!rawOutputString.Contains("Output "))
                return;

            // Such lines name an entity type that was not requested, so its entry keeps the
            // template values.
            if (rawOutputString.Contains("Translation not requested"))
                return;

            string sAvailableCount = "0";
            string sSuccessCount = "0";
            string xmlPath = string.Empty;
            char[] strDelimiter = new char[] { ' ' };
            string[] sOutputList = rawOutputString.Split(strDelimiter);

            if (rawOutputString.Contains("BREP Solids:"))
            {
                if (sOutputList.Length < 4)
                    return;

                sAvailableCount = sOutputList[3];

                if (sOutputList.Length > 6)
                    sSuccessCount = sOutputList[6];

                xmlPath = @"EntityTable/BREP/Solid";
            }
            else if (rawOutputString.Contains("BREP Surfaces:"))
            {
                if (sOutputList.Length < 4)
                    return;

                sAvailableCount = sOutputList[3];

                if (sOutputList.Length > 6)
                    sSuccessCount = sOutputList[6];

                xmlPath = @"EntityTable/BREP/Surface";
            }
            else if (rawOutputString.Contains("Tessellated Bodies:"))
            {
                if (sOutputList.Length < 4)
                    return;

                sAvailableCount = sOutputList[3];

                if (sOutputList.Length > 6)
                    sSuccessCount = sOutputList[6];

                xmlPath = @"EntityTable/TessellatedBodies";
            }
            else if (rawOutputString.Contains("Faceted Bodies:"))
            {
                if (sOutputList.Length < 4)
                    return;

                sAvailableCount = sOutputList[3];

                if (sOutputList.Length > 6)
                    sSuccessCount = sOutputList[6];

                xmlPath = @"EntityTable/FacetedBodies";
            }
            else if (rawOutputString.Contains("Wireframes:"))
            {
                if (sOutputList.Length < 3)
                    return;

                sAvailableCount = sOutputList[2];

                if (sOutputList.Length > 5)
                    sSuccessCount = sOutputList[5];

                xmlPath = @"EntityTable/WireFrames";
            }
            else if (rawOutputString.Contains("Points:"))
            {
                if (sOutputList.Length < 3)
                    return;

                sAvailableCount = sOutputList[2];

                if (sOutputList.Length > 5)
                    sSuccessCount = sOutputList[5];

                xmlPath = @"EntityTable/Points";
            }
            else if (rawOutputString.Contains("Datum Planes:"))
            {
                if (sOutputList.Length < 4)
                    return;

                sAvailableCount = sOutputList[3];

                if (sOutputList.Length > 6)
                    sSuccessCount = sOutputList[6];

                xmlPath = @"EntityTable/DatumPlanes";
            }
            else if (rawOutputString.Contains("Datum CSys:"))
            {
                if (sOutputList.Length < 4)
                    return;

                sAvailableCount = sOutputList[3];

                if (sOutputList.Length > 6)
                    sSuccessCount = sOutputList[6];

                xmlPath = @"EntityTable/DatumCSys";
            }
            else if (rawOutputString.Contains("Datum Axis:"))
            {
                if (sOutputList.Length < 4)
                    return;

                sAvailableCount = sOutputList[3];

                if (sOutputList.Length > 6)
                    sSuccessCount = sOutputList[6];

                xmlPath = @"EntityTable/DatumAxis";
            }

            // When no label matched, xmlPath is still empty and FillSubNodes leaves the summary
            // unchanged.
            FillSubNodes(xmlPath, sAvailableCount, sSuccessCount, componentXML);
        }

        /// <summary>
        /// Finds the ID token, skips past it and "]: " to reach the message text, then strips the
        /// "Component Name :" label. For "MessageLog [ ID: -1 ]: Component Name : Bracket", "-1"
        /// starts at index 17, the text starts at index 22 and the name becomes "Bracket". Lines
        /// with fewer than nine tokens are ignored, and each accepted line moves the progress bar
        /// on by one component.
        /// </summary>
        private void FillComponentNameToLogXML(string rawOutputString, XmlNode componentXML)
        {
            char[] delim = new char[] { ' ' };
            string[] source = rawOutputString.Split(delim);

            if (source.Length < 9)
                return;

            string prefixStr = source[3];
            int prefixIndex = rawOutputString.IndexOf(prefixStr) + prefixStr.Length + ("]: ").Length;

            string modifiedStr = rawOutputString.Substring(prefixIndex);

            if (modifiedStr.Contains("Component Name :"))
            {
                int iStartTextIndex = modifiedStr.IndexOf("Component Name :");
                modifiedStr = modifiedStr.Substring(iStartTextIndex + ("Component Name : ").Length);
                modifiedStr = modifiedStr.Trim();
            }

            if (!m_ProcessManager.m_Form.IsDisposed)
            {
                ((Batch)m_ProcessManager.m_Form).UpdateProgressBar(m_ListItem, iCurrProgressIndex++, m_iTotalUniqueParts);
            }

            m_CurrentComponent = modifiedStr;

            string componentNameTag = "ComponentName";
            XmlNode componentNameTagNode = componentXML.SelectSingleNode(componentNameTag);
            if (componentNameTagNode != null)
            {
                componentNameTagNode.InnerText = m_CurrentComponent;
            }
        }

        /// <summary>
        /// Parses like FillComponentNameToLogXML but strips the model-name label that follows the
        /// ID 0 prefix, and it does not move the progress bar.
        /// </summary>
        private void FillV4ComponentNameToLogXML(string rawOutputString, XmlNode componentXML)
        {
            char[] delim = new char[] { ' ' };
            string[] source = rawOutputString.Split(delim);

            if (source.Length < 9)
                return;

            string prefixStr = source[3];
            int prefixIndex = rawOutputString.IndexOf(prefixStr) + prefixStr.Length + ("]: ").Length;

            string modifiedStr = rawOutputString.Substring(prefixIndex);

            if (modifiedStr.Contains("CATIA Model:"))
            {
                int iStartTextIndex = modifiedStr.IndexOf("CATIA Model:");
                modifiedStr = modifiedStr.Substring(iStartTextIndex + ("CATIA Model:").Length);
                modifiedStr = modifiedStr.Trim();
            }

            m_CurrentComponent = modifiedStr;

            string componentNameTag = "ComponentName";
            XmlNode componentNameTagNode = componentXML.SelectSingleNode(componentNameTag);
            if (componentNameTagNode != null)
            {
                componentNameTagNode.InnerText = m_CurrentComponent;
            }
        }

        /// <summary>
        /// Stores the third token as the time, so "Import time 3.5 seconds" gives "3.5". The value
        /// replaces any earlier one, and lines with fewer than four tokens are ignored.
        /// </summary>
        private void FillImportExportTimeToLogXML(string rawOutputString, bool bIsImport)
        {
            char[] delim = new char[] { ' ' };
            string[] source = rawOutputString.Split(delim);

            if (source.Length < 4)
                return;

            string sTime = source[2];

            // we need to append time taken to total time to process
            string timeTag = @"Time/" + (bIsImport ? "Import" : "Export");

            XmlNode timeTagNode = m_TransSummaryXML.DocumentElement.SelectSingleNode(timeTag);
            if (timeTagNode != null)
            {
                timeTagNode.InnerText = sTime;
            }
        }

        /// <summary>
        /// Adds one ErrorInfo entry per error line to the component's ErrorMessagesTable. The ID
        /// token becomes EntId and the text from after its closing "]:" becomes Error, so
        /// "MessageLog [ ID: 42 ]: Face open" gives EntId 42. Lines with fewer than five tokens are
        /// ignored.
        /// </summary>
        private void FillErrorLogInfoToLogXML(string rawOutputString, XmlNode componentXML)
        {
            char[] delim = new char[] { ' ' };
            string[] source = rawOutputString.Split(delim);

            if (source.Length < 5)
                return;

            string prefixStr = source[3];
            int prefixIndex = rawOutputString.IndexOf(prefixStr) + prefixStr.Length + ("]: ").Length;

            string modifiedStr = rawOutputString.Substring(prefixIndex);

            XmlNode errorMessageNode = componentXML.SelectSingleNode(@"ErrorMessagesTable");
            XmlNode subNode = GeneralUtility.CreateNode(m_TransSummaryXML, errorMessageNode, "ErrorInfo", "");
            GeneralUtility.CreateNode(m_TransSummaryXML, subNode, "EntId", prefixStr);
            GeneralUtility.CreateNode(m_TransSummaryXML, subNode, "Error", modifiedStr);
        }

        /// <summary>
        /// Renders the summary through the embedded TranslationSummary.xslt into the .html log,
        /// holding the document's monitor so that FillSubNodes cannot change the document
        /// mid-transform. Script blocks in the stylesheet are allowed; the XSLT document() function
        /// is not.
        /// </summary>
        private void GenerateCADProcessHTMLLog()
        {
            Monitor.Enter(m_TransSummaryXML);
            try
            {
                Assembly assm = Assembly.GetAssembly(this.GetType());
                string streamName = GeneralUtility.GetManifestResourceName(assm, "TranslationSummary.xslt");
                Stream stream = assm.GetManifestResourceStream(streamName);

                XmlDocument myXslDoc = new XmlDocument();
                myXslDoc.Load(stream);

                System.Xml.Xsl.XsltSettings settings = new System.Xml.Xsl.XsltSettings();
                settings.EnableDocumentFunction = false;
                settings.EnableScript = true;

                System.Xml.Xsl.XslCompiledTransform xsl = new System.Xml.Xsl.XslCompiledTransform();
                xsl.Load(myXslDoc, settings, new XmlUrlResolver());

                StreamWriter writer = new StreamWriter(m_strOutputLogFilePath);
                // This first line is a mark-of-the-web comment, which places the local page in the
                // internet security zone.
                writer.WriteLine("<!-- saved from url=(0014)about:internet -->"); //Restricted content to run javascripts.

                System.Xml.Xsl.XsltArgumentList xlstArgs = new System.Xml.Xsl.XsltArgumentList();
                xsl.Transform(m_TransSummaryXML, xlstArgs, writer);
                writer.Close();
            }
            finally
            {
                Monitor.Exit(m_TransSummaryXML);
            }
        }

        /// <summary>
        /// Writes the two counts into Available and Successful under the given path of the
        /// component; an empty path, or a component without that element, leaves the summary
        /// unchanged.
        /// </summary>
        private void FillSubNodes(string xmlPath, string availableCount, string successCount, XmlNode componentXML)
        {
            Monitor.Enter(m_TransSummaryXML);
            try
            {
                if (string.IsNullOrEmpty(xmlPath))
                    return;

                XmlNode subNode = componentXML.SelectSingleNode(xmlPath);
                if (subNode == null)
                    return;

                subNode.SelectSingleNode("Available").InnerText = availableCount;
                subNode.SelectSingleNode("Successful").InnerText = successCount;
            }
            finally
            {
                Monitor.Exit(m_TransSummaryXML);
            }
        }

        #endregion

        /// <summary>
        /// Waits up to 100 ms for the process lock and gives up quietly if it is held. Outside
        /// Windows it sends SIGSTOP to the converter. On Windows it suspends each thread of a
        /// responding process and stops at the first thread that cannot be opened. An
        /// InvalidOperationException from the Process members also ends the call quietly.
        /// </summary>
        public void Pause()
        {
          if (cmdProcess == null)
          {
            return;
          }
          object processLock = cmdProcess;
          if (!Monitor.TryEnter(processLock, 100))
          {
            return;
          }
          try
          {
            if (!IsWindows)
            {
              kill(cmdProcess.Id, SIGSTOP);
            }
            else if (cmdProcess.Responding)
            {
              foreach (ProcessThread pT in cmdProcess.Threads)
              {
                IntPtr pOpenThread = OpenThread(THREAD_SUSPEND_RESUME, false, (uint)pT.Id);
                if (pOpenThread == IntPtr.Zero)
                  break;
                SuspendThread(pOpenThread);
              }
            }
          }
          catch (InvalidOperationException)
          {
            return;
          }
          finally
          {
            Monitor.Exit(processLock);
          }
        }

        /// <summary>
        /// Mirrors Pause with the same 100 ms lock wait: SIGCONT outside Windows, ResumeThread on
        /// each thread on Windows. Suspend counts add up per thread, so each Resume undoes one
        /// Pause.
        /// </summary>
        public void Resume()
        {
          if (cmdProcess == null)
          {
            return;
          }
          object processLock = cmdProcess;
          if (!Monitor.TryEnter(processLock, 100))
          {
            return;
          }
          try
          {
            if (!IsWindows)
            {
              kill(cmdProcess.Id, SIGCONT);
            }
            else if (cmdProcess.Responding)
            {
              foreach (ProcessThread pT in cmdProcess.Threads)
              {
                IntPtr pOpenThread = OpenThread(THREAD_SUSPEND_RESUME, false, (uint)pT.Id);
                if (pOpenThread == IntPtr.Zero)
                  break;
                ResumeThread(pOpenThread);
              }
            }
          }
          catch (InvalidOperationException)
          {
            return;
          }
          finally
          {
            Monitor.Exit(processLock);
          }
        }

        /// <summary>
        /// Waits up to one second for the process lock, and changes nothing if it cannot get it.
        /// Once the lock is held, the terminated flag is set in every case, even when the kill
        /// throws or, on Windows, the process is not responding and is left running.
        /// </summary>
        public void Abort()
        {
          if (cmdProcess == null)
          { return; }
          object processLock = cmdProcess;
          if (!Monitor.TryEnter(processLock, 1000))
          { return; }
          try
          {
            if (cmdProcess.Responding || !IsWindows)
            {
              m_ProcessManager.MaximumThreadsAllowed = 0;
              cmdProcess.Kill();

              if (!cmdProcess.HasExited)
              {
                cmdProcess.WaitForExit();
              }
            }
          }
          catch (InvalidOperationException)
          { return; }
          catch (System.Exception)
          { return; }
          finally
          {
              IsFileTerminated = true;
              System.Threading.Monitor.Exit(processLock);
          }
      }
    }
}
