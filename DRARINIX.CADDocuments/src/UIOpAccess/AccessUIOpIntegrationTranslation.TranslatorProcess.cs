/*
 * Runs an external translation executable for one CAD file. The shared settings objects become a
 * command line of a quoted input path, a quoted output path and a string of key:value options. The
 * process is started and waited on, and its exit code becomes TranslationStatus. Both
 * parameterized constructors call Init last, so every field that FormCmdLineArguments reads must
 * already be set. While the process runs, its output lines update an optional progress dialog;
 * static helpers query configurations and preview images, and SaveEsTreeToFileViaUIOp exports an
 * in-memory tree without a process.
 */
using System;
using System.Reflection;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.InteropServices;

using DRARINIX.EnSuiteUIUtility;
using System.Windows.Forms;
using DRARINIX.MelveTor;
using UnifiedInterop;
using DRARINIX.LorlaLio;

using DRARINIX.CADDocuments;

namespace UIOpAccess
{
    /// <summary>
    /// UIOpIntegrationTranslation has methods to process CAD data using Unified Interoperability Platform.
    /// </summary>
    public partial class AccessUIOpIntegrationTranslation
    {
        String m_strCADFilePath;            //Input file path
        String m_strOutputPath;             //OutputFile path
        String m_strTranslationExePath;     //Translation exe path
        String m_strCmdLineArgs;            //Cmd line arguments
        bool   m_bQuickViewMode;            //Flag to indicate ApplicationMode1
        /// <summary>
        /// When true, the drafting value goes into the d: option even if the input is not a drawing
        /// file; it is set by the interactive constructor or by SetProcessDraftingdata.
        /// </summary>
        bool m_bProcess2Ddata;
        /// <summary>
        /// Optional progress dialog; the batch constructor never sets it, and every use checks for
        /// null.
        /// </summary>
        DRARINIX.MelveTor.DRARINIXProgress m_Progress = null;

        bool m_bIsBatchMode;                //Flag to indicate BatchMode.
        /// <summary>
        /// Holds the translator's exit code after Invoke, or the return value of SaveEsTreeToFile.
        /// </summary>
        int m_iTranslationResult;           //Flag to indicate B.E Result
        Process m_UIOpProcess;              //Process

        /// <summary>
        /// Stays 0 until a "Unique File Count:" output line is parsed; a nonzero value switches the
        /// output handler from per-body/face progress to per-component progress.
        /// </summary>
        int     m_iTotalUniqueParts;        //Total Unique Parts
        /// <summary>
        /// Stays -1 unless the interactive constructor supplies an index; it is written as the e:
        /// option in every mode.
        /// </summary>
        int m_iConfigurationIndex = -1;
        bool m_bAttachAttributes = true;
        /// <summary>
        /// Left at 0 by the interactive constructor; it is only written as j: in batch mode.
        /// </summary>
        int m_iOutputFileFormat; 
        /// <summary>
        /// Written as k: in every mode, so interactive runs pass -100.
        /// </summary>
        int m_iOutputFileVersion = -100;
        /// <summary>
        /// Set to 0 for "MM" or 1 otherwise, and only for UNIGRAPHICS and IGES output; every other
        /// format passes -1 in o1:.
        /// </summary>
        int m_iOutputFileUnits = -1;

        /// <summary>
        /// The body index and count persist across output lines, so each face progress line can be
        /// shown together with the body it belongs to.
        /// </summary>
        int totalBdyCnt_PartFile;
        int curBdyIndex_PartFile;
        
        /// <summary>
        /// Filled by GetUIOpOutputFileInfo only when not in batch mode, and passed to the native
        /// save call in SaveEsTreeToFileViaUIOp.
        /// </summary>
        UIOPAccessHelper.UIP_Proxy_ExportOptions m_structExportOptions = new UIOPAccessHelper.UIP_Proxy_ExportOptions(false);

        /// <summary>
        /// Component counter for progress messages. It advances once per matching MessageLog line
        /// and is reset when Invoke finishes.
        /// </summary>
        int iCurrProgressIndex = 1;

        /// <summary>
        /// Leaves batch mode false, which is the state in which GetUIOpOutputFileInfo fills the
        /// export options used by SaveEsTreeToFileViaUIOp.
        /// </summary>
        public AccessUIOpIntegrationTranslation()
        {
        }

        /// <summary>
        /// Batch constructor: no progress dialog, configuration index -1 and attributes attached,
        /// from the field defaults.
        /// </summary>
        public AccessUIOpIntegrationTranslation(string InputCADFilePath_in, string OutputPath_in, bool QuickViewMode_in, string EsOutputFileFormat_in, int EsOutputFileVersion)
        {
            // Set before GetUIOpOutputFileInfo, which skips filling the export options in batch
            // mode.
            m_bIsBatchMode = true;
            m_bQuickViewMode = QuickViewMode_in;
            // Also sets m_iOutputFileUnits for UNIGRAPHICS and IGES output, which the o1: option
            // reads during Init.
            m_iOutputFileFormat = GetUIOpOutputFileInfo(EsOutputFileFormat_in,OutputPath_in); 
            m_iOutputFileVersion = EsOutputFileVersion;
            // Needs m_iOutputFileFormat from the previous line, and must run before Init because
            // FormCmdLineArguments reads m_bProcess2Ddata.
            SetProcessDraftingdata(InputCADFilePath_in);
            Init(InputCADFilePath_in, OutputPath_in);
        }

        /// <summary>
        /// Interactive constructor: the output format and version keep their defaults, and no
        /// batch-only options are emitted.
        /// </summary>
        public AccessUIOpIntegrationTranslation(string InputCADFilePath_in, string OutputFolderPath_in,DRARINIX.MelveTor.DRARINIXProgress Progress, bool QuickViewMode_in, int ConfigurationIndex, bool bAttachAttributes,bool process2Ddata = false)
        {
            m_bIsBatchMode = false;
            m_bAttachAttributes = bAttachAttributes;
            m_bQuickViewMode = QuickViewMode_in;
            m_bProcess2Ddata = process2Ddata;
            m_iConfigurationIndex = ConfigurationIndex;
            Init(InputCADFilePath_in, OutputFolderPath_in);

            // Argument building does not read the progress dialog, so assigning it after Init does
            // not change the command line.
            m_Progress = Progress;
        }

        /// <summary>
        /// Stores both paths and picks the mesh translator in quick-view mode or the full
        /// translator otherwise, both taken from this assembly's folder. It then builds the
        /// arguments once.
        /// </summary>
        private void Init(string InputCADFilePath_in, string OutputPath_in)
        {
            m_strCADFilePath = InputCADFilePath_in;
            m_strOutputPath  = OutputPath_in;

            string ExePath = GetUIOpBinPath();

            if (false == m_bQuickViewMode)
                m_strTranslationExePath = ExePath + "EnSuiteTranslation.exe";
            else
                m_strTranslationExePath = ExePath + "EnSuiteMeshTranslation.exe";

            this.FormCmdLineArguments();
        }

        /// <summary>
        /// Turns on 2D data only when every condition holds: the input type is UNIGRAPHICS, the
        /// output is PDF, NX file data loading is 1, and the document is a drawing or incremental.
        /// It never clears the flag.
        /// </summary>
        private void SetProcessDraftingdata(string InputCADFilePath_in)
        {
            FILEINFO info = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(InputCADFilePath_in, info, null);
            if (info.eFileType == "UNIGRAPHICS" && m_iOutputFileFormat == (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_PDF &&
                LoadSettings.m_LoadSettings.loadCADSettings.NXFileDataLoad == 1)
            {
                DOCUMENT_TYPE docType = CCECADDocumentUtilities.GetDocumentType(InputCADFilePath_in);
                if (docType == DOCUMENT_TYPE.DRAWING || docType == DOCUMENT_TYPE.E_DT_INCREMENTAL)
                    m_bProcess2Ddata = true;
            }
        }

        /// <summary>
        /// Full argument string built by FormCmdLineArguments: the quoted input and output paths
        /// followed by the options.
        /// </summary>
        public string CmdLineArgs
        {
            get
            {
                return m_strCmdLineArgs;
            }
        }

        public string ExePath
        {
            get
            {
                return m_strTranslationExePath;
            }
        }

        /// <summary>
        /// Set from the process exit code or from the save call's return value.
        /// </summary>
        public int TranslationStatus
        {
            get
            {
                return m_iTranslationResult;
            }
            set
            {
                m_iTranslationResult = value;
            }
        }

        public string InputCADFilePath
        {
            get
            {
                return m_strCADFilePath;
            }
        }

        /// <summary>
        /// Builds the option string in a fixed key order from the shared settings as they are at
        /// call time, then appends it after the two quoted paths. Settings changed after this runs
        /// do not appear in CmdLineArgs.
        /// </summary>
        public unsafe void FormCmdLineArguments()
        {
            string strAdditionalCmdLineParams = "";

            // a1: carries 62 when attributes are attached and 0 when they are skipped.
            int iAttributeExportFlag = 62;

            if (false == m_bAttachAttributes)
                strAdditionalCmdLineParams += "a1:0";     //Attribute Export are skipped
            else
                strAdditionalCmdLineParams += "a1:" + iAttributeExportFlag.ToString();  //Export Attribute data match and text to attributes

            strAdditionalCmdLineParams += " b:" + CADSettings.m_CADSettings.units.defaultUnitIdx.ToString();

            // c: is emitted only in batch mode and only for STEP, IGES, CATIA V5 or SolidWorks
            // output; all other formats send no c: option.
            if (m_bIsBatchMode)
            {
                if( m_iOutputFileFormat == (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_STEP )
                {
                    if ( BatchSettings.m_BatchSettings.StepOpt.ConvertAsNURBS == true )
                        strAdditionalCmdLineParams += " c:" + ((int)UIOPAccessHelper.STEP_Export_Options.E_CONVERT_FACES_TO_NURBS).ToString();
                    else
                        strAdditionalCmdLineParams += " c:0";
                }

                if (m_iOutputFileFormat == (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_IGES)
                {
                    if (BatchSettings.m_BatchSettings.IGESOpt.ConvertAsNURBS == true)
                        strAdditionalCmdLineParams += " c:" + ((int)UIOPAccessHelper.IGES_Export_Options.E_CONVERT_FACES_TO_NURBS).ToString();
                    else
                        strAdditionalCmdLineParams += " c:0";
                }

                if (m_iOutputFileFormat == (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_CATIAV5 || m_iOutputFileFormat == (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_SOLIDWORKS)
                {
                    if( BatchSettings.m_BatchSettings.b_UseExistingCompFiles == true )
                        strAdditionalCmdLineParams += " c:" + ((int)UIOPAccessHelper.CATIA_V4_V5_ExportOptions.E_EXPORT_NEXISTING_COMPONENTS).ToString();
                    else
                        strAdditionalCmdLineParams += " c:0";
                }
            }

            // d: gets 547 for drawing inputs or when 2D processing is requested, and 51 otherwise.
            bool draftingdata = CCECADDocumentUtilities.IsDrawingFile(m_strCADFilePath);
            if (draftingdata || m_bProcess2Ddata)
            {
                strAdditionalCmdLineParams += " d:" + ((547)).ToString();
            }
            else
            {
                strAdditionalCmdLineParams += " d:" + ((51)).ToString();
            }

            strAdditionalCmdLineParams += " e:" + m_iConfigurationIndex.ToString();

            //Cross-Ref handling
            strAdditionalCmdLineParams += " f:0";

            //Mesh type
            int iMeshType = (int)UIOPAccessHelper.MESH_TYPE.E_RAW_MESH;
            // g: is a bit mask built on the raw-mesh base. For example, Solids and Wireframe
            // enabled give RAW_MESH | SOLIDS | WIREFRAMES | GENERAL_TRIMCURVES.
            if (LoadSettings.m_LoadSettings.loadCADSettings.Solids)     //Solid(s)
                iMeshType |= (int)UIOPAccessHelper.MESH_TYPE.E_SOLIDS;
            if (LoadSettings.m_LoadSettings.loadCADSettings.Sheets)   //Sheet(s)
                iMeshType |= (int)UIOPAccessHelper.MESH_TYPE.E_SHEETS;
            if (LoadSettings.m_LoadSettings.loadCADSettings.Wireframe)    //Curves
            {
                iMeshType |= (int)UIOPAccessHelper.MESH_TYPE.E_WIREFRAMES;
                iMeshType |= (int)UIOPAccessHelper.MESH_TYPE.E_GENERAL_TRIMCURVES;
            }
            if (LoadSettings.m_LoadSettings.loadCADSettings.DatumEntities)
            {
                iMeshType |= (int)UIOPAccessHelper.MESH_TYPE.E_DATUM;
            }
            if (LoadSettings.m_LoadSettings.loadCADSettings.Points)
            {
                iMeshType |= (int)UIOPAccessHelper.MESH_TYPE.E_POINTS;
            }
            if (LoadSettings.m_LoadSettings.loadCADSettings.Facets)
            {
                iMeshType |= (int)UIOPAccessHelper.MESH_TYPE.E_FACETS;
            }
            if (LoadSettings.m_LoadSettings.loadCADSettings.ProductManufacturingInformation)
            {
                iMeshType |= (int)UIOPAccessHelper.MESH_TYPE.E_PMI;
            }
            strAdditionalCmdLineParams += " g:" + iMeshType.ToString();

            //Mesh quality
            strAdditionalCmdLineParams += " h:2";

            //Solid knitting and JT subnode options
            int iInputOptions = 0;
            // i: combines 8 for knitting and 2048 for JT subnodes, so both set give 2056 and
            // neither gives 0.
            if (LoadSettings.m_LoadSettings.loadCADSettings.isSolidsUsingKnitting)
                iInputOptions |= 8;
            if (LoadSettings.m_LoadSettings.loadCADSettings.UseSubnodeOptionforJT)
                iInputOptions |= 2048;
            strAdditionalCmdLineParams += " i:" + iInputOptions.ToString();

            // j: is only sent in batch mode.
            if( m_bIsBatchMode == true )
                strAdditionalCmdLineParams += " j:" + m_iOutputFileFormat.ToString();
            
            strAdditionalCmdLineParams += " k:" + m_iOutputFileVersion.ToString();

            // logging
            if (LoadSettings.m_LoadSettings.EnableLogging.enableLogging == 1)
            {
                strAdditionalCmdLineParams += " l:1";
            }
            else
            {
                strAdditionalCmdLineParams += " l:0";
            }

            // Interactive Option - 0 for Normal, 1 for Interactive;
            strAdditionalCmdLineParams += " m:0";
            
            // The o-options are batch-only. Within them, o11 is added only for Unigraphics output
            // and o18 only for STLB, and o17 is 1 only for CGR output.
            if (m_bIsBatchMode == true)
            {
                //Output file units
                strAdditionalCmdLineParams += " o1:" + m_iOutputFileUnits.ToString();

                //UG Specific
                //Unigraphics, Combine All Bodies belonging to a node to a single NX assembly
                strAdditionalCmdLineParams += " o2:" + ((BatchSettings.m_BatchSettings.UnigraphicsOpt.MultibodyPartAsUGAssembly == true) ? "1" : "0");
                //Un-named file handling
                strAdditionalCmdLineParams += " o3:" + ((BatchSettings.m_BatchSettings.UnigraphicsOpt.bAppendInputFileExt == true) ? "1" : "0");

                //JT Specific
                //JT, Combine All Bodies belonging to a node to a single JT assembly
                strAdditionalCmdLineParams += " o4:" + ((BatchSettings.m_BatchSettings.JTOpt.MultibodyPartAsJTAssembly == true) ? "1" : "0");
                //JT, Structure Writing
                strAdditionalCmdLineParams += " o5:" + ((int)BatchSettings.m_BatchSettings.JTOpt.FileStructure).ToString();

                //JT - append Input File Name  for all unique named file nodes while exporting
                strAdditionalCmdLineParams += " o6:" + ((BatchSettings.m_BatchSettings.JTOpt.bAppendInputFileExt == true) ? "1" : "0");

                strAdditionalCmdLineParams += " o7:0";

                //IGES- SolidAs Manifold is 0 or MSBO 1- option
                strAdditionalCmdLineParams += " o9:" + ((BatchSettings.m_BatchSettings.IGESOpt.SolidAs == "MSBO") ? "1" : "0");

                //Unigraphics, Write proceesing instance properties to Ug Part file
                if (m_iOutputFileFormat == (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_UNIGRAPHICS)
                {
                    strAdditionalCmdLineParams += " o11:" + ((BatchSettings.m_BatchSettings.UnigraphicsOpt.processinstanceprop == true) ? "1" : "0");
                }

                //IGES-File Structure Option
                strAdditionalCmdLineParams += " o12:" + ((int)BatchSettings.m_BatchSettings.IGESOpt.FileStructure).ToString();

                
                //CAD data export - curve tolerance
                strAdditionalCmdLineParams += " o14:" + BatchSettings.m_BatchSettings.TessQuality.CurveTol.ToString();

                //CAD data export - surface tolerance
                strAdditionalCmdLineParams += " o15:" + BatchSettings.m_BatchSettings.TessQuality.SurfaceTol.ToString();

                //STEP - File Structure Option
                strAdditionalCmdLineParams += " o16:" + ((int)BatchSettings.m_BatchSettings.StepOpt.FileStructure).ToString();

                //CGR - Export Color in Binary Format
                strAdditionalCmdLineParams += " o17:" + ((m_iOutputFileFormat == (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_CGR) ? "1" : "0");

                //STLB - Export Color in Binary Format
                if (m_iOutputFileFormat == (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_STLB)
                {
                    strAdditionalCmdLineParams += " o18:" + ((BatchSettings.m_BatchSettings.STLBOpt.ExportColor == true) ? "1" : "0");
                }

                //CatiaV5 graphics export
                strAdditionalCmdLineParams += " o19:" + ((BatchSettings.m_BatchSettings.CatiaV5Opt.bExportTessData == true) ? "1" : "0");

                //Display quality
                strAdditionalCmdLineParams += " o20:" + GraphicsSettings.displayQuality.ToString();

                //SW graphics export
                strAdditionalCmdLineParams += " o21:" + ((BatchSettings.m_BatchSettings.SolidWorksOpt.bExportTessData == true) ? "1" : "0");
            }
            
            // p: is omitted when no search folders are configured. The combined path is wrapped in
            // double quotes so that spaces in it stay within one argument.
            if (string.IsNullOrEmpty(LoadSettings.m_LoadSettings.searchFoldersCollection.searchFolderscombinedPath) == false)
                strAdditionalCmdLineParams += " " + "p:\"" + LoadSettings.m_LoadSettings.searchFoldersCollection.searchFolderscombinedPath + "\"";

            //Replace_Instance
            if (true == m_bQuickViewMode)
                strAdditionalCmdLineParams += " q:1";
            else
                strAdditionalCmdLineParams += " q:0";

            // r: starts from 24 and adds the export-hidden-entities bit when hidden components are
            // processed.
            int iOptionsFlag = 24;

            //Process Hidden Components/Bodies/Features
            if (LoadSettings.m_LoadSettings.loadCADSettings.ProcessHiddenComponents)
                iOptionsFlag  |= (int)(UIOPAccessHelper.OTHER_CAD_Options.E_OCO_ALSOEXPORTHIDDENENTITIES);    //Export Hidden Entities

            strAdditionalCmdLineParams += " r:" + iOptionsFlag.ToString();

            //SimpleGeometryGeneration
            if (LoadSettings.m_LoadSettings.SewTrimmedSurfacesAsSolid.SewTrimSurfacesAsSolid == true)
                strAdditionalCmdLineParams += " s1:1";
            else
                strAdditionalCmdLineParams += " s1:0";

            //Color parts/binary in color format
            if (CADSettings.m_CADSettings.STLBColorFormat == 0)    //With Color
                strAdditionalCmdLineParams += " s2:" + ((int)UIOPAccessHelper.COLOR_SWITCH.COLOR_ON).ToString();
            else if (1 == CADSettings.m_CADSettings.STLBColorFormat)
                strAdditionalCmdLineParams += " s2:" + ((int)UIOPAccessHelper.COLOR_SWITCH.COLOR_BINARY).ToString();
            else
                strAdditionalCmdLineParams += " s2:-1";

            strAdditionalCmdLineParams += " s3:1";

            if (LoadSettings.m_LoadSettings.loadCADSettings.UsetighterTolerance == true)
                strAdditionalCmdLineParams += " s4:1";
            else
                strAdditionalCmdLineParams += " s4:0";

            //PMI
            if (!m_bIsBatchMode && !m_bQuickViewMode)
                strAdditionalCmdLineParams += " u:" + (LoadSettings.m_LoadSettings.loadCADSettings.Features ? "1" : "0");
            else
                strAdditionalCmdLineParams += " u:0";

            //Verbose level
            strAdditionalCmdLineParams += " v:5";

            //Basic Error Flag
            if (m_bIsBatchMode)
                strAdditionalCmdLineParams += " x1:0";
            else
                strAdditionalCmdLineParams += " x1:1";

            strAdditionalCmdLineParams += " y:7";

            // z: adds the hidden-objects and hidden-components flags, so with neither setting on
            // it sends z:0. ProcessHiddenComponents feeds both r: and z:.
            int processhidden = 0;
            if (LoadSettings.m_LoadSettings.loadCADSettings.ProcessHiddenEntities)
                processhidden += (int)UIOPAccessHelper.PROCESSHIDDEN_OBJECTOID_FLAG.PROCESS_HIDDENOBJECTS;
            if (LoadSettings.m_LoadSettings.loadCADSettings.ProcessHiddenComponents)
                processhidden += (int)UIOPAccessHelper.PROCESSHIDDEN_OBJECTOID_FLAG.PROCESS_HIDDENCOMPONENTS;

            strAdditionalCmdLineParams += " z:" + processhidden.ToString();

            //Input and Output File Path
            string InputCADFilePath = new string(GeneralUtility.GetUTF8EncodedBytes(m_strCADFilePath));
            string OutputFilePath = new string(GeneralUtility.GetUTF8EncodedBytes(m_strOutputPath));

            // Final layout is "input" "output" followed by the options, with both paths first
            // passed through GeneralUtility's UTF-8 conversion before quoting.
            m_strCmdLineArgs += "\"" + InputCADFilePath + "\"";
            m_strCmdLineArgs += " " + "\"" + OutputFilePath + "\"";
            m_strCmdLineArgs += " " + strAdditionalCmdLineParams;
        }

        /// <summary>
        /// Shows the optional progress dialog and runs the translator with standard output
        /// redirected and read asynchronously. It blocks the calling thread until the translator
        /// exits, then stores the exit code.
        /// </summary>
        public void Invoke()
        {
            //Progress Dialog
            if (m_Progress != null)
            {
                ((Control)m_Progress).Text = Path.GetFileName(m_strCADFilePath);
                m_Progress.CustomizeStatusMessage("Loading " + Path.GetFileName(m_strCADFilePath) + "...", 0, 0);
                ((Control)m_Progress).Show();
                ((Control)m_Progress).Refresh();
            }

            // UseShellExecute must be false for output redirection to work. Redirected output is
            // decoded as UTF-8.
            ProcessStartInfo procStartInfo = new ProcessStartInfo(this.m_strTranslationExePath, this.m_strCmdLineArgs);
            procStartInfo.ErrorDialog = false;
            procStartInfo.CreateNoWindow = true;
            procStartInfo.UseShellExecute = false;
            procStartInfo.RedirectStandardOutput = true;
            procStartInfo.StandardOutputEncoding = System.Text.Encoding.UTF8;

            m_UIOpProcess = new Process();
            m_UIOpProcess.StartInfo = procStartInfo;
            m_UIOpProcess.EnableRaisingEvents = true;
            // The handler is attached before Start and BeginOutputReadLine so that no early output
            // line is missed.
            m_UIOpProcess.OutputDataReceived += new DataReceivedEventHandler(UIOpProcess_OutputDataReceived);
            m_UIOpProcess.Start();
            m_UIOpProcess.BeginOutputReadLine();
            // The parameterless WaitForExit also waits for the asynchronous handler to reach the
            // end of the redirected stream, so the last progress lines are handled before the exit
            // code is read.
            m_UIOpProcess.WaitForExit();
            TranslationStatus = m_UIOpProcess.ExitCode;
            // Resets the component counter for a later run on the same instance.
            iCurrProgressIndex = 0;
        }

        /// <summary>
        /// Runs the translator with no progress dialog and no output parsing, and the parameter is
        /// not read. Only the exit code is kept.
        /// </summary>
        public void Invoke(bool bFutureUse)
        {
            ProcessStartInfo procStartInfo = new ProcessStartInfo(this.m_strTranslationExePath, this.m_strCmdLineArgs);
            procStartInfo.ErrorDialog = false;
            procStartInfo.CreateNoWindow = true;
            procStartInfo.UseShellExecute = false;
            procStartInfo.RedirectStandardOutput = false;

            m_UIOpProcess = new Process();
            m_UIOpProcess.StartInfo = procStartInfo;
            m_UIOpProcess.Start();
            m_UIOpProcess.WaitForExit();
            TranslationStatus = m_UIOpProcess.ExitCode;
        }

        /// <summary>
        /// Runs on a thread-pool thread for each output line. A "Unique File Count:" line sets the
        /// total. Until that total is nonzero, body and face lines drive part-file progress; after
        /// it, MessageLog lines drive per-component progress.
        /// </summary>
        private void UIOpProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // A null line marks the end of the stream.
            if (String.IsNullOrEmpty(e.Data))
                return;

            if (e.Data.Contains("Unique File Count:"))
            {
                // Example: "Unique File Count: [ 12 ]" gives the substring "[ 12 ]", which splits
                // on spaces into "[", "12", "]", so index 1 holds 12. The text after "[ " must be
                // an integer, or Convert.ToInt32 throws.
                int iIdx = e.Data.IndexOf("[ ");
                if( -1 != iIdx)
                {
                    string[] splitNum = e.Data.Substring(iIdx, e.Data.Length - iIdx).Split(' ');
                    if (0 != splitNum.Length)
                    {
                        m_iTotalUniqueParts = Convert.ToInt32(splitNum[1]);
                    }

                }



            }

            if (m_iTotalUniqueParts == 0)
            {
                // Entity counts apply to one line only: body lines pass 0 of 0 faces, and face
                // lines reuse the body index and total stored in the fields.
                int iCurrentEntity = 0, iTotalEntity = 0;
                if (e.Data.Contains("Reading Processing Body"))
                {
                    // GetProgressStatusInfo leaves the values unchanged when brackets are missing,
                    // so the fields keep their previous body numbers.
                    AccessUIOpIntegrationTranslation.GetProgressStatusInfo(e.Data, ref curBdyIndex_PartFile, ref totalBdyCnt_PartFile);
                    if (curBdyIndex_PartFile != -1 && totalBdyCnt_PartFile != -1 && m_Progress != null)
                        ((DRARINIXProgressDialog)m_Progress).CustomizeStatusMsgForPartFiles("Loading " + Path.GetFileName(m_strCADFilePath) + "...", curBdyIndex_PartFile, totalBdyCnt_PartFile, iCurrentEntity, iTotalEntity);

                }
                else if (e.Data.Contains("Reading Processing Face"))
                {
                    AccessUIOpIntegrationTranslation.GetProgressStatusInfo(e.Data, ref iCurrentEntity, ref iTotalEntity);
                    if (iCurrentEntity != -1 && iTotalEntity != -1 && m_Progress != null)
                        ((DRARINIXProgressDialog)m_Progress).CustomizeStatusMsgForPartFiles("Loading " + Path.GetFileName(m_strCADFilePath) + "...", curBdyIndex_PartFile, totalBdyCnt_PartFile, iCurrentEntity, iTotalEntity);
                }

            }
            else
            {
                if (e.Data.Contains("MessageLog [ ID: -1"))
                {
                    // If the line starts with the marker, the tokens are "MessageLog", "[", "ID:",
                    // "-1", so token 3 is "-1". The file text starts three characters past the
                    // first occurrence of that token. Lines with fewer than nine tokens are
                    // ignored.
                    string[] testArray  = e.Data.Split(' ');

                    if (testArray.Length < 9)
                        return;

                    string sIndex = testArray[3];
                    Int32 iIndexPos = e.Data.IndexOf(sIndex) + sIndex.Length + 3;

                    String fileStr = e.Data.Substring(iIndexPos);
                    // When "Component Name :" is present, the 17 skipped characters are the
                    // 16-character label plus one space, and Trim removes any remaining padding.
                    // So "Component Name : Bolt" yields "Bolt".
                    Int32 compNamePos = fileStr.IndexOf("Component Name :");
                    if (-1 != compNamePos)
                    {
                        fileStr = fileStr.Substring(compNamePos + 17);
                        fileStr = fileStr.Trim();
                    }
                    
                    // The counter is passed and then incremented, so the first component shows as
                    // 1 of the total.
                    if (m_Progress != null)
                        m_Progress.CustomizeStatusMessage("Loading " + fileStr + "...", iCurrProgressIndex++, m_iTotalUniqueParts);
                }

            }
        }

        /// <summary>
        /// Returns the folder holding this assembly with a trailing separator, so exe names can be
        /// appended directly.
        /// </summary>
        public static string GetUIOpBinPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Parses lines shaped like "Reading ... ( 3 ) ... [ 10 ]": the last parentheses give the
        /// current number and the last square brackets give the total. Each number must sit between
        /// single spaces, because two characters are skipped after the opening bracket and one
        /// before the closing bracket.
        /// </summary>
        public static void GetProgressStatusInfo(string StatusString, ref Int32 iCurrentEntity, ref Int32 iTotalEntity)
        {
            if (String.IsNullOrEmpty(StatusString))
                return;

            if (!StatusString.Contains("Reading "))
                return;

            // Example: with "(" at 20 and ")" at 24 in "( 3 )", the length is 24 - 20 - 3 = 1 and
            // the substring starts at 22, giving "3".
            Int32 iIndexStart = StatusString.LastIndexOf("(");
            Int32 iIndexEnd = StatusString.LastIndexOf(")");

            // Missing parentheses leave both ref values unchanged. If only the square brackets are
            // missing, the current value is set but the total is not.
            if (-1 == iIndexStart || -1 == iIndexEnd)
                return;

            Int32 iSubStringLen = iIndexEnd - iIndexStart - 3;
            string numString1 = StatusString.Substring(iIndexStart + 2, iSubStringLen);
            iCurrentEntity = Convert.ToInt32(numString1);

            iIndexStart = -1;
            iIndexEnd = -1;
            iSubStringLen = 0;

            iIndexStart = StatusString.LastIndexOf("[");
            iIndexEnd = StatusString.LastIndexOf("]");

            if (-1 == iIndexStart || -1 == iIndexEnd)
                return;

            iSubStringLen = iIndexEnd - iIndexStart - 3;
            string numString2 = StatusString.Substring(iIndexStart + 2, iSubStringLen);
            iTotalEntity = Convert.ToInt32(numString2);
        }


        /// <summary>
        /// Asks the native helper for the file's configuration names and returns the helper's code,
        /// or -1 if it threw. The outputs are reset first. On failure or zero configurations,
        /// ConfigArraySize is 0, ActiveConfiguration -1 and VariantType 0, and ConfigNamesArray is
        /// left as passed.
        /// </summary>
        public static unsafe int GetConfigurationDetails(string InputFilePath, ref int ConfigArraySize, ref string[] ConfigNamesArray, ref int ActiveConfiguration, ref int VariantType)
        {
            ConfigArraySize = 0;
            ActiveConfiguration = -1;
            VariantType = 0;
            string csInputFilePath = "";
            csInputFilePath = new string(GeneralUtility.GetUTF8EncodedBytes(InputFilePath));
            IntPtr unmanagedPointer = IntPtr.Zero;
            int size = 0;
            int activeConfigurationNo = 0;
            int varianttype = 0;

            int ret = -1;
            try
            {
                // The helper writes the count, active index and variant type through pointers to
                // locals, and returns an unmanaged array of string pointers.
                ret = UIOPAccessHelper.GetConfigurations(csInputFilePath, &size, ref unmanagedPointer, &activeConfigurationNo, &varianttype);
            }
            catch (Exception)
            {
            }

            // Any nonzero return, including -1 from a caught exception, skips all copying.
            if (ret != 0)
                return ret;

            if (size != 0)
            {
                ConfigArraySize = size;
            }

            if (ConfigArraySize <= 0)
                return ret;

            ActiveConfiguration = activeConfigurationNo;
            VariantType = varianttype;

            // Copies the pointer table into managed memory, then decodes each entry as UTF-8.
            // Empty results become empty strings, so the array has no null slots.
            IntPtr[] stringArray = new IntPtr[ConfigArraySize];
            Marshal.Copy(unmanagedPointer, stringArray, 0, ConfigArraySize);

            ConfigNamesArray = new string[ConfigArraySize];

            for (int index = 0; index < ConfigArraySize; index++)
            {
                sbyte* temp = (sbyte*)stringArray[index].ToPointer();
                string st = GeneralUtility.GetStringFromUTF8EncodedBytes(temp);
                if (String.IsNullOrEmpty(st))
                    ConfigNamesArray[index] = "";
                else
                    ConfigNamesArray[index] = st;
            }

            stringArray = null;
            
            return ret;
        }

        /// <summary>
        /// Maps a format name to the helper's output format code, and returns 1 for names it does
        /// not recognize. For PARASOLID and ACIS the code depends on substrings of the output path,
        /// checked in order: "part.x_t" gives PARASOLID_TEXT, and a path matching neither substring
        /// keeps 1. Outside batch mode it also fills m_structExportOptions from the batch settings.
        /// </summary>
        private int GetUIOpOutputFileInfo(string EnsuiteFileFormat_in, string OutputPath_in)
        {
            int FileFormat = 1;

            switch (EnsuiteFileFormat_in)
            {
                case "PARASOLID":
                case "PARASOLIDTEXT":
                case "PARASOLIDBINARY":
                    if (OutputPath_in.Contains(".x_b") || OutputPath_in.Contains(".xmt_bin"))
                        FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_PARASOLID;    //bin
                    else if (OutputPath_in.Contains(".x_t") || OutputPath_in.Contains(".xmt_txt"))
                        FileFormat = (int)(int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_PARASOLID_TEXT;    //ascii

                    break;
                case "CATIAV4":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_CATIAV4;
                    break;
                case "CATIAV5":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_CATIAV5;
                    if (m_bIsBatchMode)
                        break;
                    m_structExportOptions.m_V5_CurveChordTolerence = BatchSettings.m_BatchSettings.TessQuality.CurveTol;
                    m_structExportOptions.m_V5_SurfacePlaneTolerance = BatchSettings.m_BatchSettings.TessQuality.SurfaceTol;
                    m_structExportOptions.m_V5_IsTessDataToBeExported = BatchSettings.m_BatchSettings.CatiaV5Opt.bExportTessData == true ? 1: 0;
                    m_structExportOptions.m_V5_DisplayQuality = GraphicsSettings.displayQuality;
                    break;
                case "UNIGRAPHICS":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_UNIGRAPHICS;
                    // Units are 0 only when the setting is exactly "MM", and 1 for any other
                    // value. This is set in both modes because the o1: option needs it.
                    m_iOutputFileUnits = ("MM" == BatchSettings.m_BatchSettings.UnigraphicsOpt.Units) ? 0: 1;
                    if (m_bIsBatchMode)
                        break;
                    m_structExportOptions.m_OutputFileUnit = ("MM" == BatchSettings.m_BatchSettings.UnigraphicsOpt.Units) ? 0 : 1;
                    m_structExportOptions.m_NX_ProcessMultiBodyAsAssembly = BatchSettings.m_BatchSettings.UnigraphicsOpt.MultibodyPartAsUGAssembly == true ? 1: 0;
                    m_structExportOptions.m_NX_AppendInputExtnToOuputFileName = BatchSettings.m_BatchSettings.UnigraphicsOpt.bAppendInputFileExt == true? 1 : 0;
                    m_structExportOptions.m_NX_WritetInstanceProperties = BatchSettings.m_BatchSettings.UnigraphicsOpt.processinstanceprop == true? 1: 0;
                    break;
                case "SOLIDWORKS":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_SOLIDWORKS;
                    if (m_bIsBatchMode)
                        break;
                    m_structExportOptions.m_SW_IsTessDataToBeExported = BatchSettings.m_BatchSettings.SolidWorksOpt.bExportTessData == true ? 1 : 0;
                    m_structExportOptions.m_SW_CurveChordTolerence = BatchSettings.m_BatchSettings.TessQuality.CurveTol;
                    m_structExportOptions.m_SW_SurfacePlaneTolerance = BatchSettings.m_BatchSettings.TessQuality.SurfaceTol;
                    m_structExportOptions.m_SW_DisplayQuality = GraphicsSettings.displayQuality;
                    break;
                case "JTG":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_JTG;
                    if (m_bIsBatchMode)
                        break;
                    m_structExportOptions.m_JT_ProcessMultiBodyAsAssembly = BatchSettings.m_BatchSettings.JTOpt.MultibodyPartAsJTAssembly == true? 1 : 0;
                    m_structExportOptions.m_JT_FileStructure = (int)BatchSettings.m_BatchSettings.JTOpt.FileStructure;
                    m_structExportOptions.m_JT_AppendInputExtnToOuputFileName = BatchSettings.m_BatchSettings.JTOpt.bAppendInputFileExt == true ? 1 : 0;
                    break;
                case "JTV":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_JTV;
                    if (m_bIsBatchMode)
                        break;
                    m_structExportOptions.m_JT_ProcessMultiBodyAsAssembly = BatchSettings.m_BatchSettings.JTOpt.MultibodyPartAsJTAssembly == true ? 1 : 0;
                    m_structExportOptions.m_JT_FileStructure = (int)BatchSettings.m_BatchSettings.JTOpt.FileStructure;
                    m_structExportOptions.m_JT_AppendInputExtnToOuputFileName = BatchSettings.m_BatchSettings.JTOpt.bAppendInputFileExt == true ? 1 : 0;
                    break;
                case "STEP":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_STEP;
                    if (m_bIsBatchMode)
                        break;
                    // m_ExportFilters is only written when NURBS conversion is on; otherwise it
                    // keeps its constructed value.
                    if (BatchSettings.m_BatchSettings.StepOpt.ConvertAsNURBS == true)
                        m_structExportOptions.m_ExportFilters = (int)UIOPAccessHelper.STEP_Export_Options.E_CONVERT_FACES_TO_NURBS;
                    m_structExportOptions.m_STEP_FileStructure = (int)BatchSettings.m_BatchSettings.StepOpt.FileStructure;
                    break;
                case "IGES":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_IGES;
                    m_iOutputFileUnits = ("MM" == BatchSettings.m_BatchSettings.IGESOpt.Units) ? 0 : 1;
                    if (m_bIsBatchMode)
                        break;
                    if (BatchSettings.m_BatchSettings.IGESOpt.SolidAs == "MSBO")
                        m_structExportOptions.m_IGES_SolidAs = 1;
                    else
                        m_structExportOptions.m_IGES_SolidAs = 0;
                    if (BatchSettings.m_BatchSettings.IGESOpt.ConvertAsNURBS == true)
                        m_structExportOptions.m_ExportFilters = (int)UIOPAccessHelper.IGES_Export_Options.E_CONVERT_FACES_TO_NURBS;
                    m_structExportOptions.m_IGES_FileStructure = (int)BatchSettings.m_BatchSettings.IGESOpt.FileStructure;
                    m_structExportOptions.m_OutputFileUnit = ("MM" == BatchSettings.m_BatchSettings.IGESOpt.Units) ? 0 : 1;
                    break;
                case "CGR":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_CGR;
                    break;
                case "STLT":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_STLT;
                    break;
                case "STLB":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_STLB;
                    if (m_bIsBatchMode)
                        break;
                    m_structExportOptions.m_STL_ExportColorInBinaryFormat = BatchSettings.m_BatchSettings.STLBOpt.ExportColor == true? 1 : 0;
                    break;
                case "PDF3D":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_PDF;
                    break;
                case "VDA":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_VDA;
                    break;
                case "DWF":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_DWF;
                    break;
                case "DWFX":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_DWFX;
                    break;
                case "OBJ":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_OBJ;
                    break;
                case "GLTF":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_GLTF;
                    break;
                case "GLB":
                    FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_GLB;
                    break;
                case "ACIS":
                    if (OutputPath_in.Contains(".sat"))
                        FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_ACIS_SAT;
                    else if (OutputPath_in.Contains(".sab"))
                        FileFormat = (int)UIOPAccessHelper.SupportedOutputFileFormat.E_FF_ACIS_SAB;
                    break;
                default:
                    break;
            };

            return FileFormat;
        }
        
        /// <summary>
        /// Exports an in-memory tree through the helper instead of a process. The format is
        /// resolved first because that call also fills the export options when not in batch mode,
        /// and the kernel is registered before the save. OutputFilePath is passed by reference, so
        /// the helper can change it.
        /// </summary>
        public void SaveEsTreeToFileViaUIOp(IDataExchange DataExchange, ITreeNode RootTreeNode,
                                        ref string OutputFilePath, string FileFormat,
                                        int FileVersion)
        {

            //Generate ExportOptions
            int iOutputFileFormat = GetUIOpOutputFileInfo(FileFormat, OutputFilePath);

            //Initialize Kernel
            UIOPAccessHelper.RegisterKernel(IntPtr.Zero, IntPtr.Zero);


            //Call Save API
            TranslationStatus = UIOPAccessHelper.SaveEsTreeToFile(DataExchange, RootTreeNode, ref OutputFilePath, iOutputFileFormat, FileVersion, m_structExportOptions);
        }

        /// <summary>
        /// Returns the preview image path the helper provides, or null if it provides none. Any
        /// exception from the helper is swallowed, and the value held at that point is returned.
        /// </summary>
        static internal unsafe String GetFilePreviewImgPath(string InputFilePath)
        {
            string PreviewImgPath = null;
            string csInputFilePath = "";
            csInputFilePath = new string(GeneralUtility.GetUTF8EncodedBytes(InputFilePath));

            try
            {
                UIOPAccessHelper.GetPreviewImagePath(csInputFilePath, ref PreviewImgPath);
                return PreviewImgPath;
            }
            catch (Exception)
            {
            }

            return PreviewImgPath;
        }
    }
}
