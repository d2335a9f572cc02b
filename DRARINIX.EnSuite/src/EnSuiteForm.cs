/*
 * Runs the main window of the application: it turns command lines into document actions, handles
 * toolbar clicks and serves icon images. A command line enters through ProcessCommandLineArgs,
 * which splits it with SplitCommandLineArguments and classifies it with GetCommandLineOption. It
 * then opens, prints, images, compares, translates or runs a user-defined feature. File opens go
 * through OpenFile: a first instance opens the file itself through OpenNewDocument, while a second
 * launch posts the bare file name to the running window via SendMessage. The bfileIsProcessing
 * flag and the cmdLineFilesInQue list are shared: lines that arrive while one is being handled are
 * queued, and the translation branch takes up the next one when it ends. After each open, the new
 * document is found again by its source file name in GetCurrentDocuement.
 */
#region namespaces
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DRARINIX.DocumentManager;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;

using Microsoft.Win32.SafeHandles;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;

using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
#endregion

namespace DRARINIX.EnSuite
{
	/// <summary>
	/// Main application form..
	/// Derived from ApplicationBaseForm. Provides the application specific functionality.
	/// </summary>
	public class EnSuiteForm : ApplicationBaseForm, IApplicationUI
	{
	    #region Declaration Section
        /// <summary>
        /// The outcome of GetCommandLineOption, which picks one value per command line; UnDefined
        /// means no switch or existing file matched, and ProcessCommandLineArgs then only clears
        /// the busy flag.
        /// </summary>
        private enum CommandLineOption
        {
            FileOpenNormalMode,
            FileOpenQuickMode,
            FileTranslation,
            FilePrint,
            SaveAsImage,
            FileComparision,
            UserDefinedFeature,
            UnDefined
        };

        #region windows form designer generated code

        // Required designer variable.
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Built from the form's resources in InitializeComponent and keyed by image file name;
        /// GetIconImageList hands out this same instance.
        /// </summary>
        private System.Windows.Forms.ImageList eSDocsImagesList;
        #endregion
        #endregion

	    /// <summary>
	    /// Trimmed command lines that arrived while bfileIsProcessing was set; they are taken from
	    /// the front, index 0, so they run in arrival order.
	    /// </summary>
	    System.Collections.ArrayList cmdLineFilesInQue = new System.Collections.ArrayList();

	    /// <summary>
	    /// Set while one command line is being dispatched, so that a second one arriving meanwhile
	    /// is queued instead of run in parallel; each switch case and the catch clear it again.
	    /// </summary>
	    private bool bfileIsProcessing = false;

	    #region Constructor and Initialization Functions
        
		/// <summary>
		/// All setup is in InitializeComponent; nothing else is prepared here.
		/// </summary>
		public EnSuiteForm()
		{
			InitializeComponent();
		}



		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnSuiteForm));
            this.eSDocsImagesList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // eSDocsImagesList
            // 
            this.eSDocsImagesList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("eSDocsImagesList.ImageStream")));
            this.eSDocsImagesList.TransparentColor = System.Drawing.Color.Transparent;
            this.eSDocsImagesList.Images.SetKeyName(0, "Annotations.png");
            this.eSDocsImagesList.Images.SetKeyName(1, "Apply Material.png");
            this.eSDocsImagesList.Images.SetKeyName(2, "Assembly Interference.png");
            this.eSDocsImagesList.Images.SetKeyName(3, "Assembly Relations.png");
            this.eSDocsImagesList.Images.SetKeyName(4, "Batch Conversion.png");
            this.eSDocsImagesList.Images.SetKeyName(5, "BOM.png");
            this.eSDocsImagesList.Images.SetKeyName(6, "Bounding Box.png");
            this.eSDocsImagesList.Images.SetKeyName(7, "Compare Parts.png");
            this.eSDocsImagesList.Images.SetKeyName(8, "Move Component.png");
            this.eSDocsImagesList.Images.SetKeyName(9, "Cope And Drag.png");
            this.eSDocsImagesList.Images.SetKeyName(10, "Create Datum Entity.png");
            this.eSDocsImagesList.Images.SetKeyName(11, "Delete Features.png");
            this.eSDocsImagesList.Images.SetKeyName(12, "Draft Analysis.png");
            this.eSDocsImagesList.Images.SetKeyName(13, "Explode Assembly.png");
            this.eSDocsImagesList.Images.SetKeyName(14, "Feature Info.png");
            this.eSDocsImagesList.Images.SetKeyName(15, "Flatten Assembly.png");
            this.eSDocsImagesList.Images.SetKeyName(16, "Geometric Info.png");
            this.eSDocsImagesList.Images.SetKeyName(17, "Insert Component.png");
            this.eSDocsImagesList.Images.SetKeyName(18, "InsertPictureBox.png");
            this.eSDocsImagesList.Images.SetKeyName(19, "InsertTextBox.png");
            this.eSDocsImagesList.Images.SetKeyName(20, "Measure Features.png");
            this.eSDocsImagesList.Images.SetKeyName(21, "New Publish Document.png");
            this.eSDocsImagesList.Images.SetKeyName(22, "New.png");
            this.eSDocsImagesList.Images.SetKeyName(23, "Product Information.png");
            this.eSDocsImagesList.Images.SetKeyName(24, "Search Features.png");
            this.eSDocsImagesList.Images.SetKeyName(25, "Shrink Wrap.png");
            this.eSDocsImagesList.Images.SetKeyName(26, "Thicken Face.png");
            this.eSDocsImagesList.Images.SetKeyName(27, "Undercut Analysis.png");
            this.eSDocsImagesList.Images.SetKeyName(28, "Open.png");
            this.eSDocsImagesList.Images.SetKeyName(29, "Print Document.gif");
            this.eSDocsImagesList.Images.SetKeyName(30, "Save As.png");
            this.eSDocsImagesList.Images.SetKeyName(31, "Save.png");
            this.eSDocsImagesList.Images.SetKeyName(32, "Search.png");
            this.eSDocsImagesList.Images.SetKeyName(33, "Send.png");
            this.eSDocsImagesList.Images.SetKeyName(34, "Export.png");
            this.eSDocsImagesList.Images.SetKeyName(35, "Change Appearances.png");
            this.eSDocsImagesList.Images.SetKeyName(36, "Foot Print.png");
            this.eSDocsImagesList.Images.SetKeyName(37, "SpatialAnalysis.jpg");
            this.eSDocsImagesList.Images.SetKeyName(38, "Metadata.png");
            this.eSDocsImagesList.Images.SetKeyName(39, "GoBackward.png");
            this.eSDocsImagesList.Images.SetKeyName(40, "GoForward.png");
            this.eSDocsImagesList.Images.SetKeyName(41, "Refresh.png");
            this.eSDocsImagesList.Images.SetKeyName(42, "Stop.png");
            this.eSDocsImagesList.Images.SetKeyName(43, "Bounding Box_X3D.png");
            this.eSDocsImagesList.Images.SetKeyName(44, "Foot Print_X3D.png");
            this.eSDocsImagesList.Images.SetKeyName(45, "Geometric Info_X3D.PNG");
            this.eSDocsImagesList.Images.SetKeyName(46, "Measure Features_X3D.png");
            this.eSDocsImagesList.Images.SetKeyName(47, "ChamferInfo.png");
            this.eSDocsImagesList.Images.SetKeyName(48, "DraftInfo.png");
            this.eSDocsImagesList.Images.SetKeyName(49, "HoleInfo.png");
            this.eSDocsImagesList.Images.SetKeyName(50, "Length_Radius.png");
            this.eSDocsImagesList.Images.SetKeyName(51, "Search Fillet.png");
            this.eSDocsImagesList.Images.SetKeyName(52, "Search Holes.png");
            this.eSDocsImagesList.Images.SetKeyName(53, "FilletInfo.png");
            this.eSDocsImagesList.Images.SetKeyName(54, "Favorites.png");
            this.eSDocsImagesList.Images.SetKeyName(55, "WallThickness.png");
            this.eSDocsImagesList.Images.SetKeyName(56, "Volume_Weight.png");
            this.eSDocsImagesList.Images.SetKeyName(57, "Delete Faces.png");
            this.eSDocsImagesList.Images.SetKeyName(58, "Delete Fillets.png");
            this.eSDocsImagesList.Images.SetKeyName(59, "Delete Holes.png");
            this.eSDocsImagesList.Images.SetKeyName(60, "TranslationSettings.png");
            this.eSDocsImagesList.Images.SetKeyName(61, "AreaPerimeter.png");
            this.eSDocsImagesList.Images.SetKeyName(62, "Section View.png");
            // 
            // EnSuiteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(451, 273);
            this.Name = "EnSuiteForm";
            this.Text = "EnSuiteForm";
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The image list was created with the components container, so disposing the container
			// also disposes the image list.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Public and Private Functions

        /// <summary>
        /// An empty name does nothing. isQuickView is checked against the format first, and the
        /// user may switch to normal mode or cancel. bAppisRunning picks between opening here and
        /// forwarding to the window of the instance already running.
        /// </summary>
        public void OpenFile(string strFormattedName, bool isQuickView ,bool bAppisRunning )
        {
            if (strFormattedName.Length != 0)
            {
                // The quick-view capability is looked up by the input filter name derived from the
                // file name, not by the raw extension.
                if (isQuickView && FileDialogs.GetQuickViewMode(FileDialogs.GetInputFileFilterName(strFormattedName)) == false)
                {
                    if (GeneralUI.ActivateErrorMsgWndWithYesNo(this, "File Open", "File Open Error", "Quick view is not supported for this format,want to open in Normal mode?") == System.Windows.Forms.DialogResult.Yes)
                        isQuickView = false;
                    else
                        return;
                }
                // In a first instance, the splash window is closed before the document window
                // appears.
                if (!bAppisRunning)
                {
                    ApplicationBase appBase = GetApplicationObject() as ApplicationBase;
                    appBase.CloseSplashWindow();
                    OpenNewDocument(strFormattedName, isQuickView);
                }
                else
                {
                    // If no running window is found, the request is dropped without a message.
                    IntPtr dwFindWnd = GeneralUtility.GetRunningAppWndHandle();
                    if (dwFindWnd != IntPtr.Zero)
                    {
                        // The running instance is sent the name with its surrounding quotes
                        // removed, so it can open the path directly.
                        string strTrimmedFileName = GetTrimmedFileName(strFormattedName);
                        if (strTrimmedFileName != null)
                        {
                            // lParam points at a COPYDATASTRUCT, which the system copies into the
                            // receiving process: dwData carries the mode, 1 for quick view and 0 for
                            // normal, and the data the unquoted file name. The receiving window relies
                            // on both; it has read them when SendMessage returns, so they are freed.
                            GeneralUtility.COPYDATASTRUCT copyData = new GeneralUtility.COPYDATASTRUCT();
                            copyData.dwData = new IntPtr(Convert.ToInt32(Convert.ToInt16(isQuickView)));
                            // cbData is a byte count: UTF-16 uses two bytes per character and the
                            // terminating null is not counted, so "C:\a.prt" (8 characters) gives
                            // 16.
                            copyData.cbData = strTrimmedFileName.Length * 2;
                            copyData.lpData = Marshal.StringToHGlobalUni(strTrimmedFileName);
                            // The unmanaged block is sized to the struct layout; StructureToPtr is
                            // told not to free old contents because the block is freshly
                            // allocated.
                            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(copyData));
                            Marshal.StructureToPtr(copyData, lParam, false);
                            SendMessage(dwFindWnd.ToInt32(), GeneralUtility.WM_CMDLINE_FILE_NAME, IntPtr.Zero, lParam);
                            Marshal.FreeHGlobal(lParam);
                            Marshal.FreeHGlobal(copyData.lpData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requires a non-empty string. A leading quote is removed and, only in that case, a
        /// trailing quote too: "\"C:\a b.prt\"" becomes C:\a b.prt. A name without a leading quote
        /// is returned unchanged, even if it ends in a quote.
        /// </summary>
        public string GetTrimmedFileName(string strFileName)
        {
            string strTrimmedFileName = null ;
            if (strFileName.Substring(0, 1) == "\"")
            {
                strTrimmedFileName = strFileName.Remove(0, 1);
                int iLen = strTrimmedFileName.Length;
                if (strTrimmedFileName.Substring(iLen - 1, 1) == "\"")
                    strTrimmedFileName = strTrimmedFileName.Remove(iLen - 1, 1);
            }
            else
                strTrimmedFileName = strFileName;
            return strTrimmedFileName;
        }
        /// <summary>
        /// Entry point for command lines, both at startup and when forwarded from a second launch.
        /// bShowAppUI is cleared for the print, image and translation requests, which run without
        /// showing the main window. Any exception clears the busy flag and the pending translation
        /// target, so later requests are not blocked, and ends the application once bShowAppUI is
        /// cleared.
        /// </summary>
        public void ProcessCommandLineArgs(string strCmdLine, bool bAppisRunning, ref bool bShowAppUI)
        {
            try
            {
                // Trimming matters for the checks below: GetCommandLineOption expects the switch
                // to be the final two characters, and the quote test reads the first character.
                strCmdLine = strCmdLine.Trim();
                
                if (bfileIsProcessing)
                {
                    // The queued line is run later by the translation branch, which calls this
                    // method again for it.
                    cmdLineFilesInQue.Add(strCmdLine);
                    return;
                }
                bfileIsProcessing = true;

                // For "\"C:\a.prt\" /t ..." only the leading quote goes, since the last character
                // is not a quote; SplitCommandLineArguments then splits on the remaining quote.
                string strFileName = strCmdLine.Substring(0, 1) == "\"" ? this.GetTrimmedFileName(strCmdLine) : strCmdLine;
                bool bRequestTranslation = false;
                string[] strArrCmdLineArgs;
                SplitCommandLineArguments(strFileName, out strArrCmdLineArgs);
                // commandLine arguments
                CommandLineOption commondLineOption = GetCommandLineOption(strArrCmdLineArgs, strCmdLine, ref strFileName);
                
                switch (commondLineOption)
                {
                    case CommandLineOption.FileOpenNormalMode:
                        
                        // Each argument that names an existing file and is not already open is
                        // opened in normal mode; names already open are skipped, not activated.
                        foreach (string strName in strArrCmdLineArgs)
                        {
                            if(File.Exists(strName))
                                if (GetCurrentDocuement(strName) == null)
                                    OpenFile(strName, false, bAppisRunning);
                        }
                        bfileIsProcessing = false;
                        break;
                    case CommandLineOption.FileOpenQuickMode:
                        OpenFile(strFileName, true, bAppisRunning);
                        bfileIsProcessing = false;
                        break;
                    case CommandLineOption.FilePrint:
                        // Print, image, compare and feature requests are acted on only in a first
                        // instance; when the application is already running they return at once.
                        if (bAppisRunning)
                            return;
                        // The print case ends the application itself, so the window never shows;
                        // bShowAppUI tells the caller not to show it.
                        PrintDocument(strFileName);
                        bfileIsProcessing = false;
                        bShowAppUI = false;
                        (GetApplicationObject() as EnSuiteClass).ExitApplication();
                        return;
                    case CommandLineOption.FileTranslation:
                        // Translation is handled after the switch, because it needs the input and
                        // output names and may chain into queued lines.
                        bRequestTranslation = true;                       
                        break;
                    case CommandLineOption.SaveAsImage:
                        if (bAppisRunning)
                            return;
                        // The first split argument is the model to open and the second the image
                        // file to write.
                        SaveAsImageFile(strArrCmdLineArgs[0], strArrCmdLineArgs[1]);
                        bfileIsProcessing = false;
                        bShowAppUI = false;
                        (GetApplicationObject() as EnSuiteClass).ExitApplication();
                        return;
                    case CommandLineOption.FileComparision:
                        if (bAppisRunning)
                            return;
                        CompareDocuments(strArrCmdLineArgs, bAppisRunning);
                        bfileIsProcessing = false;
                        break;
                    case CommandLineOption.UserDefinedFeature:
                        if (bAppisRunning)
                            return;
                        // bfileIsProcessing is cleared once the feature request has been handled.
                        ProcesscmdLineFeature(strArrCmdLineArgs, bAppisRunning);
                        bfileIsProcessing = false;
                        break;
                    case CommandLineOption.UnDefined:
                        bfileIsProcessing = false;
                        break;
                }

                // A translation runs only in a first instance, with the window hidden throughout.
                if (bRequestTranslation && !bAppisRunning)
                {
                    bShowAppUI = false;
                    Hide();
                    FILEINFO fi1 = new FILEINFO();
                    // The file type is read from the output name; an unknown type means there is
                    // nothing to translate to.
                    FileDialogs.GetDoctypeFiletypeAndExtensions(strArrCmdLineArgs[1], fi1, null);
                    if (fi1.eFileType == null)
                    {
                        // With nothing queued, the application exits; otherwise the next queued
                        // line is run, with the busy flag cleared first so it is not queued again.
                        if (cmdLineFilesInQue.Count == 0)
                        {
                            (GetApplicationObject() as EnSuiteClass).ExitApplication();
                            return;
                        }
                        else
                        {
                            string strCmdLineFile = cmdLineFilesInQue[0].ToString();

                            cmdLineFilesInQue.RemoveAt(0);
                            bfileIsProcessing = false;
                            ProcessCommandLineArgs(strCmdLineFile, bAppisRunning, ref bShowAppUI);
                        }
					}
					// Quick view is only considered for STEP output. Any positive curve or surface
					// tolerance in the batch settings forces normal mode; for example, CurveTol
					// 0.1 gives false. Otherwise both later branches end up with the input
					// format's quick-view mode.
					bool IsQuickView = false;
                    if(fi1.eCadDocSubType==CADDOCSUBTYPE.STEP)
                    {
                        FILEINFO fi = new FILEINFO();
                        FileDialogs.GetDoctypeFiletypeAndExtensions(strArrCmdLineArgs[0], fi, null);
                        bool bQuickView = FileDialogs.GetQuickViewMode(fi.fileExtName);
                        if (BatchSettings.m_BatchSettings.TessQuality.CurveTol > 0 ||
                            BatchSettings.m_BatchSettings.TessQuality.SurfaceTol > 0)
                            IsQuickView = false;
                        else if (fi.eCadDocSubType== CADDOCSUBTYPE.STEP && bQuickView)
                            IsQuickView = true;
                        else
                            IsQuickView = bQuickView; 
                    }
                    // The output name is held in this shared field while the input is opened and
                    // saved. It is reset to empty afterwards, and also in the catch.
                    GeneralUtility.cmdLnTransOpFileName = strArrCmdLineArgs[1];
                    OpenFile(strArrCmdLineArgs[0], IsQuickView, bAppisRunning);
                    ProcesscmdLineFileTranslation(strArrCmdLineArgs[0], strArrCmdLineArgs[1]);
                   
                    // Cleared before the queue is checked, so the recursive call below is handled
                    // rather than queued behind this one.
                    bfileIsProcessing = false;
                    
                    if (cmdLineFilesInQue.Count == 0)
                    {
                        (GetApplicationObject() as EnSuiteClass).ExitApplication();
                    }
                    else
                    {
                        // Queued lines are taken one per finished translation; each recursive call
                        // handles one line and may recurse again.
                        string strCmdLineFile = cmdLineFilesInQue[0].ToString();

                        cmdLineFilesInQue.RemoveAt(0);
                        
                        ProcessCommandLineArgs(strCmdLineFile, bAppisRunning, ref bShowAppUI);
                    }
                    GeneralUtility.cmdLnTransOpFileName = string.Empty;
                }
            }
            catch
            {
                bfileIsProcessing = false;
                GeneralUtility.cmdLnTransOpFileName = string.Empty;
                if (!bShowAppUI)
                    (GetApplicationObject() as EnSuiteClass).ExitApplication();
            }
        }
        /// <summary>
        /// UdfID selects an entry in the application profile, which gives the DLL file, the type
        /// name and whether it is an application-wide tool. A document feature runs through
        /// ProcessFeature on the document opened from fileName, and is skipped if that file is not
        /// open. An application tool is created directly and executed.
        /// </summary>
        private void InvokeUserDefFeature(string fileName, int UdfID,object[] ArgList)
        {
            bool bIsAppTool = AppProfiles.GetAppProfileObj().isApplicationTool(UdfID);
            string AssemblyDLL = AppProfiles.GetAppProfileObj().GetAssemblyDll(UdfID);
            string AssemblyName = AppProfiles.GetAppProfileObj().GetAssemblyName(UdfID);
            if (!bIsAppTool)
            {
                IDocument doc = GetCurrentDocuement(fileName);
                string featureName = AppProfiles.GetAppProfileObj().GetFeatureName(UdfID);
                if (doc != null)
                    ((IFormatDocument)doc).ProcessFeature(AssemblyDLL, AssemblyName, null, ArgList);
            }
            else
            {
                Assembly assembly = null;

                // The DLL is looked for only in the application's startup folder; if it is absent,
                // nothing runs.
                if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\" + AssemblyDLL))
                {
                    assembly = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\" + AssemblyDLL);
                }

                if (assembly != null)
                {
                    object[] args = null;
                    // A null argument array selects the parameterless constructor; the instance
                    // gets the application object before Execute is called.
                    IAppFeature objFeature = Activator.CreateInstance(assembly.GetType(AssemblyName), args) as IAppFeature;
                    objFeature.IAPPINTERFACE = GetApplicationObject();
                    objFeature.Execute();
                }
            }
        }

        /// <summary>
        /// Duplicate arguments are dropped, keeping the first occurrence. The last distinct
        /// argument containing "/udf" (any case) gives the feature number. If the first argument is
        /// an existing file, it is opened and becomes the feature's document. The remaining
        /// arguments, except single spaces, become the feature's argument list in order.
        /// </summary>
        public void ProcesscmdLineFeature(string[] strArrCmdLineArgs, bool bisAppRunning)
        {
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            string strUDFOption = null;
            string strFileAssociated = string.Empty;
            int iFeatureID = 0;

            //removing duplicate strings
            foreach (string item in strArrCmdLineArgs)
            {
                if (!ar.Contains(item))
                {
                    ar.Add(item);
                    if (item.ToString().ToLower().Contains("/udf"))
                        strUDFOption = item;
                }
            }
            //opening the file
            if (File.Exists((string)ar[0]))
            {
                OpenFile((string)ar[0], false , bisAppRunning );
                strFileAssociated = (string)ar[0];
                ar.RemoveAt(0);
            }

            int iIndex = ar.IndexOf(strUDFOption);
            // The first four characters ("/udf") are cut off and the rest is parsed as the id;
            // "/udf12" gives 12.
            iFeatureID = Convert.ToInt32(strUDFOption.Remove(0, 4));

            //removing  the "/udf" option
            if (iIndex >= 0)
                ar.RemoveAt(iIndex);

            //Extracting the parameters
            System.Collections.ArrayList csvArgList = new System.Collections.ArrayList();
            // Example: "C:\m.prt", "/udf3", "a", "b" opens m.prt, gives feature 3 and passes {
            // "a", "b" }.
            for (int i = 0; i < ar.Count; i++)            
                if ((string)ar[i] != " ")
                    csvArgList.Add((string)ar[i]);
            
            InvokeUserDefFeature(strFileAssociated,iFeatureID, csvArgList.ToArray());
        }

        /// <summary>
        /// Both files must exist; otherwise an error box is shown and nothing is opened. The two
        /// documents are found again by name after opening, and the compare dialog is run as a
        /// feature of the first, with both documents in its arguments.
        /// </summary>
        private void CompareDocuments(string[] strArrCmdLineArgs, bool bAppisRunning)
        {
            if (File.Exists(strArrCmdLineArgs[0]) && File.Exists(strArrCmdLineArgs[1]))
            {
                OpenFile(strArrCmdLineArgs[0], false, bAppisRunning);
                OpenFile(strArrCmdLineArgs[1], false, bAppisRunning);
                IDocument doc1 = GetCurrentDocuement(strArrCmdLineArgs[0]);
                IDocument doc2 = GetCurrentDocuement(strArrCmdLineArgs[1]);

                if (doc1 != null && doc2 != null)
                {
                    String AssemblyDLL = "CCECADFeatures.dll";
                    String AssemblyName = String.Empty;
                    // An "INF" toolbar base selects the Infragistics-style dialog type; any other
                    // value selects the WPF dialog.
                    if (DRARINIX.EnSuiteUIUtility.CADSettings.m_CADSettings.m_ToolbarsBase == "INF")
                        AssemblyName = "DRARINIX.CCECADFeatures.DRARINIXCompareDialog";
                    else
                        AssemblyName = "DRARINIX.CCECADFeatures.WPFCompareDialog";
                    object[] ArgList = new object[] { doc1, doc2, true };
                    ((IFormatDocument)doc1).ProcessFeature(AssemblyDLL, AssemblyName, null, ArgList);
                }
            }
            else
            {
                GeneralUI.ActivateErrorMsgWnd(null, "Model compare", "File Not Found", "One or more of the specified file(s) are not found at the specified location(s).");
            }
        }
        /// <summary>
        /// Opened as a first instance in normal mode, so the file loads in this process before the
        /// document is looked up and saved as an image.
        /// </summary>
        private void SaveAsImageFile(string fileName, string SavedFileName)
        {
            OpenFile(fileName, false ,false );
            Hide();
            IDocument doc = GetCurrentDocuement(fileName);
            ((ICADDocument)doc).SaveAsImageFile(SavedFileName);
        }


        /// <summary>
        /// The form is hidden before the open, so the print run never shows the window.
        /// </summary>
        private void PrintDocument(string fileName)
        {
            Hide();
            OpenFile(fileName, false, false);
            IDocument doc = GetCurrentDocuement(fileName);
            ((IPrintableDocument)doc).PrintDocument();
        }

        /// <summary>
        /// A command line that is itself an existing file becomes a single argument. Otherwise it
        /// is split on quotes if it has any, else on spaces. Non-blank pieces are then joined, with
        /// no delimiter, until they form an existing file (first argument only) or a path whose
        /// folder exists. Each finished argument is written back at index i, which never gets ahead
        /// of the piece being read. Example: "C:\in\a.prt C:\out\b.igs" gives C:\in\a.prt and
        /// C:\out\b.igs.
        /// </summary>
        private void SplitCommandLineArguments(string fileName, out string[] strArrCmdLineArgs)
        {
            if (File.Exists(fileName))
            {
                strArrCmdLineArgs = new string[1];
                strArrCmdLineArgs[0] = fileName;
            }
            else
            {
                char chr;
                if (fileName.Contains("\""))
                    chr = '"';
                else
                    chr = ' ';

                char[] delimiter = new char[] { chr };
                strArrCmdLineArgs = fileName.Split(delimiter);
                string strName = string.Empty;
                int i = 0;
                foreach (string item in strArrCmdLineArgs)
                {
                    // Blank pieces, such as the spaces between quoted names, are skipped.
                    if (!item.Trim().Equals(""))
                    {
                        strName += item;
                        if (i == 0 && File.Exists(strName))
                        {
                            strArrCmdLineArgs[i] = strName.Trim();
                            strName = string.Empty;
                            i++;
                        }
                        else if (Directory.Exists(Path.GetDirectoryName(strName)))
                        {
                            strArrCmdLineArgs[i] = strName.Trim();
                            strName = string.Empty;
                            i++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first open document whose source file name equals fileName exactly, with
        /// case-sensitive ordinal comparison. It returns null if none matches or the list is empty;
        /// documents that are not format documents are never matched.
        /// </summary>
        private IDocument GetCurrentDocuement(string fileName)
        {
            IDocument resultDoc = null;

            System.Collections.ArrayList arDoclist = new System.Collections.ArrayList();
            arDoclist = GetApplicationObject().GetDocumentsList();
            if (arDoclist.Count > 0)
            {
                foreach (IDocument doc in arDoclist)
                {
                    IFormatDocument formatDoc = doc as IFormatDocument;
                    if (formatDoc != null && formatDoc.SourceFileName == fileName)
                    {
                        resultDoc = doc;
                        break;
                    }
                }
            }

            return resultDoc;
        }

        /// <summary>
        /// The output type and default version come from the output file name. The open input
        /// document is then saved through the first save-as filter whose key contains the output
        /// extension, ignoring case. If the input is not open or no filter matches, nothing is
        /// written.
        /// </summary>
        private void ProcesscmdLineFileTranslation(string inputFileName, string outputFileName)
        {
            FILEINFO fi = new FILEINFO();
            IDocument doc = GetCurrentDocuement(inputFileName);
            FileDialogs.GetDoctypeFiletypeAndExtensions(outputFileName, fi, null);
            string version = FileDialogs.GetVersionIdentifier(fi.eFileType, FileDialogs.GetDefaultVersion(fi.fileExtName)).ToString();
            // PARASOLID output always uses the fixed identifier "140" instead of the looked-up
            // default.
            if (fi.eFileType == "PARASOLID")
            {
                version = "140";
            }
            if (doc != null)
            {
                FILEINFO docfi = new FILEINFO();
                FileDialogs.GetDoctypeFiletypeAndExtensions(inputFileName, docfi, null);
                System.Collections.ArrayList DoctypeList = new System.Collections.ArrayList();
                // The input's document type joins the filter query only when it is non-negative;
                // otherwise the list is passed empty.
                if (((int)docfi.eDocType) >= 0)
                    DoctypeList.Add((short)docfi.eDocType);
                string strFilter = string.Empty;
                foreach (KeyValuePair<string, String> item in FileDialogs.GetModifiedDlgFilterList(DoctypeList, docfi.eCadDocSubType, docfi.eFileType, FILEDIALOGOPTION.SAVEAS))
                {
                    if (item.Key.ToLower().Contains(Path.GetExtension(outputFileName).ToLower()))
                    {
                        ((IFormatDocument)doc).SaveAs(ref outputFileName, version, item.Value);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Switch options are tried in order: / options, then -q, then /udf, then a plain existing
        /// file. A / or - switch is the last word, of two characters after a space. The two
        /// characters from it are the option. FileName becomes the command line with the character before the
        /// switch and the two switch characters removed. For example, with C:\m.prt /p the slash is
        /// at 9, characters 8 to 10 (" /p") are removed, and FileName is C:\m.prt.
        /// </summary>
        private CommandLineOption GetCommandLineOption(string[] strArrCmdLineArgs, string strCmdLineFileName, ref string FileName)
        {
            /*GENERIC /p /t /c /i*/
            // The switch is the last word, " /x" (paths come before it, and on Linux hold '/' themselves).
            int intFSlashIndex = strCmdLineFileName.LastIndexOf(" /") + 1;
            // LastIndexOf returns -1 when " /" is absent, so intFSlashIndex becomes 0 and fails
            // the first test. The second test requires exactly one character after the slash.
            if (intFSlashIndex > 0 && intFSlashIndex == strCmdLineFileName.Length - 2)
            {
                string strOption = strCmdLineFileName.Substring(intFSlashIndex, 2);
                FileName = GetTrimmedFileName(strCmdLineFileName.Remove(intFSlashIndex - 1, 3).Trim());
                
                switch (strOption)
                {
                    case "/c":
                    case "/C":
                        // /c checks only that the second argument exists; CompareDocuments checks
                        // both. A switch whose check fails falls through to the later tests.
                        if (File.Exists(strArrCmdLineArgs[1]))
                            return CommandLineOption.FileComparision;
                        break;
                    case "/p":
                    case "/P":
                        if (File.Exists(FileName))
                            return CommandLineOption.FilePrint;
                        break;
                    case "/t":
                    case "/T":
                        // /t needs only a folder part in the output name; the target folder does
                        // not have to exist here.
                        if (Path.GetDirectoryName(strArrCmdLineArgs[1]) != null)
                            return CommandLineOption.FileTranslation;
                        break;
                    case "/i":
                    case "/I":
                        FILEINFO TargetFI = new FILEINFO();
                        FileDialogs.GetDoctypeFiletypeAndExtensions(strArrCmdLineArgs[1], TargetFI, null);
                        // /i also requires the target to be an image format according to its
                        // extension.
                        if(Path.GetDirectoryName(strArrCmdLineArgs[1]) != null && TargetFI.fType==FORMATTYPE.IMAGE)
                            return CommandLineOption.SaveAsImage;
                        break;
                }
            }
            if (strCmdLineFileName.ToLower().Contains("-"))
            {
                intFSlashIndex = strCmdLineFileName.LastIndexOf(" -") + 1;
                if (intFSlashIndex > 0 && intFSlashIndex == strCmdLineFileName.Length - 2)
                {
                    string strOption = strCmdLineFileName.Substring(intFSlashIndex, 2);
                    FileName = GetTrimmedFileName(strCmdLineFileName.Remove(intFSlashIndex - 1, 3).Trim());
                    switch (strOption)
                    {
                        // Among dash switches only -q is recognised; -q with a missing file ends
                        // as UnDefined at once, while other dash switches fall through.
                        case "-q":
                        case "-Q":
                            if (File.Exists(FileName))
                                return CommandLineOption.FileOpenQuickMode;
                            return CommandLineOption.UnDefined;
                    }
                }
            }
            // "/udf" anywhere in the line, in any case, selects a user-defined feature without
            // checking any file.
            if (strCmdLineFileName.ToLower().Contains("/udf"))
            {
                return CommandLineOption.UserDefinedFeature;
            }
            // No switch matched, so an existing first argument means a plain open.
            if (strArrCmdLineArgs.Length > 0 && File.Exists(strArrCmdLineArgs[0]))
                return CommandLineOption.FileOpenNormalMode;

            return CommandLineOption.UnDefined;

        }


        /// <summary>
        /// Negative values leave the mode unchanged. The number is parsed as its decimal string, so
        /// Enum.Parse maps it to the member with that value.
        /// </summary>
        public void SetAppInvocationType(int appType)
        {
            if (appType >= 0)
                (GetApplicationObject() as ApplicationBase).SetApplicationMode = ((APPLICATIONINVOCATION)Enum.Parse(typeof(APPLICATIONINVOCATION), appType.ToString(), true));
        }

		#endregion

        private void FavoritesToolsClick()
        {
            // Only the exact value "WPF" selects the WPF dialog; anything else uses the WinForms
            // one.
            if (DRARINIX.EnSuiteUIUtility.CADSettings.m_CADSettings.m_ToolbarsBase == "WPF")
            {
                ShowWPFFavoriteTools();
            }
            else
            {
                CustomizeFavoriteTools custFav;
                custFav = new CustomizeFavoriteTools(GetApplicationObject());
                custFav.Display(this);
            }
        }

        // The WPF dialogs are made in methods of their own: a method that names their types cannot be compiled
        // where WPF is missing (Mono), and the WinForms branch beside them must still run.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowWPFFavoriteTools()
        {
            WPFFavoriteTools tobj = new WPFFavoriteTools(GetApplicationObject());
            tobj.Display(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowWPFViewThumbnailAssociations()
        {
            WPFViewThumbnailAssociations viewThumbnail = new WPFViewThumbnailAssociations(GetApplicationObject().GetApplicationName());
            viewThumbnail.ShowDialog();
        }

        /// <summary>
        /// The dialog opens only when the thumbnail component is installed; otherwise the
        /// missing-components message is shown.
        /// </summary>
        private void ThumbNailAssociationsClick()
        {
            if (GeneralUtility.CheckComponentInstallStatus("CAD Thumbnail"))
            {
                if (DRARINIX.EnSuiteUIUtility.CADSettings.m_CADSettings.m_ToolbarsBase == "WPF")
                {
                    ShowWPFViewThumbnailAssociations();
                }
                else
                {
                    ViewThumbNailAssociations viewThumbnail = new ViewThumbNailAssociations(GetApplicationObject().GetApplicationName());
                    viewThumbnail.ShowDialog();
                }
            }
            else
            {
                String strMsg = GeneralUtility.GetComponentsMissingMessage("CAD Thumbnail");
                GeneralUI.ActivateErrorMsgWnd(null, "Thumbnails", "Components Missing", strMsg);
            }
        }

        /// <summary>
        /// The filter list is cleared before the open filter is built, and the active document
        /// area, or the whole application, is refreshed before the chosen file opens. Quick or
        /// normal mode is taken from the option on the dialog.
        /// </summary>
        private void OpenClick()
        {
            string strFileName = null;
            OpenFileDialogwithOptionButton askFileDig = new OpenFileDialogwithOptionButton(GetApplicationObject());
            System.Collections.ArrayList fileTypes = null;
            FileDialogs.FilterList = null;
            askFileDig.Filter = FileDialogs.GetDlgFilter(FILEDIALOGOPTION.OPEN, ref fileTypes);
            if (askFileDig.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                strFileName = askFileDig.FileName;
            if (strFileName != null)
            {
                IDocument doc = ((ApplicationBase)GetApplicationObject()).GetActiveDocument();
                if (doc != null)
                    ((DocumentBase)doc).RefreshDocumentArea();
                else
                    ((EnSuiteClass)GetApplicationObject()).RefreshApplication();
                OpenNewDocument(strFileName, askFileDig.IsQuickView);
            }
        }

        private void OpenNewDocument(string saveFileName, bool isQuickView)
        {
            // Opening goes ahead if the license is already valid or can be enabled now; otherwise
            // the call returns with no message.
            if((GetApplicationObject() as EnSuiteClass).CheckAppLicense_Status()||(GetApplicationObject() as EnSuiteClass).EnableLicense())
            {
                System.Collections.ArrayList ar = new System.Collections.ArrayList();
                // ViewFile returns how many files opened and fills ar with the rejected ones. The
                // error box appears only when none opened and at least one was rejected.
                int validCount = (GetApplicationObject() as EnSuiteClass).ViewFile(new string[] { saveFileName }, isQuickView, ar);
                int unsupportedCt = ar.Count;
                ar.Clear();
                ar = null;
                if (validCount == 0 && unsupportedCt > 0)
                {
                    String strErrMsg = "Unsupported File";
                    String strDescription = "Some/All of the files selected are not supported for this operation";
                    DRARINIX.LorlaLio.GeneralUI.ActivateErrorMsgWnd(null, "File Open", strErrMsg, strDescription);
                }
            }
        }

        /// <summary>
        /// Only one batch document is kept: an existing one is activated instead of creating a
        /// second.
        /// </summary>
        private void BatchClick()
        {
            short eDocType = DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.BATCH;
            IDocument isDocAlreadyOpen = null;
            bool isOpened = false;
            foreach (IDocument doc in GetApplicationObject().GetDocumentsList())
            {
                if (doc.GetDocumentType() == eDocType)
                {
                    isOpened = true;
                    isDocAlreadyOpen = doc;
                    break;
                }
            }
            if (isOpened)
            {
                GetApplicationObject().SetActiveDocument(isDocAlreadyOpen);
            }
            else
            {
                object[] argList = null;
                IDocument  newDoc = GetApplicationObject().CreateDocument(eDocType, argList);
                if(newDoc != null)
                    ((EnSuiteClass)GetApplicationObject()).AddDocument(newDoc);
            }
        }

        private void ExportClick()
        {
            string toFolderName=null;
            string[] strFileNames = DRARINIX.EnSuiteUIUtility.FileDialogs.GetExportFileNames("Export", ref toFolderName);
            // Export needs at least one file and a chosen folder. The folder is written into the
            // shared batch settings, with "same as input folder" turned off, before the batch
            // document is created.
            if (strFileNames != null && strFileNames.Length > 0 && toFolderName != null)
            {
                object[] argList = new object[2];
                argList[0] = strFileNames;
                // The batch takes the type of the files (its input type filter); the folder reaches it through
                // the batch settings it starts with.
                argList[1] = DRARINIX.EnSuiteUIUtility.FileDialogs.GetInputFileFilterName(strFileNames[0]);
                BatchSettings.m_BatchSettings.outputFolderOptions.FolderPath = toFolderName;
                BatchSettings.m_BatchSettings.outputFolderOptions.bSameAsInputFolderPath = false;
                short eDocType = DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.BATCH;
                IDocument newDoc = null;
                newDoc = GetApplicationObject().CreateDocument(eDocType, argList);
                if (newDoc != null)
                    ((EnSuiteClass)GetApplicationObject()).AddDocument(newDoc);
            }
        }

        private void CreateNewPubDocument()
        {
            // The publish document starts in state NEW under a fixed name in the temp folder.
            string sourceName= Path.GetTempPath() + "Untitled.ESPUB";
            object[] argList = new object[] { (object)sourceName, DOCUMENTSTATE.NEW };
            IDocument doc = ((ApplicationBase)GetApplicationObject()).CreateDocument(DOCUMENTTYPE.ESPUBLISH, argList);
            if (doc != null)
            {
                ((ApplicationBase)GetApplicationObject()).AddDocument(doc);
            }
        }

        /// <summary>
        /// A leftover temp file is deleted first so the format processor starts from nothing. The
        /// new document takes its state NEW and its CAD subtype from the processor, is filled by
        /// ProcessNewEs3DFile, added and refreshed, and then the temp file is removed.
        /// </summary>
        private void CreateNewES3DDocument()
        {
            string sourceName = Path.GetTempPath() + "New.ES3D";
            if (File.Exists(sourceName))
                File.Delete(sourceName);
            ApplicationBase appBase = (ApplicationBase)GetApplicationObject();
            IFileFormatProcessor fileFormatProcessor = (IFileFormatProcessor)appBase.CreateFormatProcessor(sourceName);
            IDocument doc = appBase.CreateDocument(fileFormatProcessor);
            if (doc != null)
            {
                ((IFormatDocument)doc).DocumentState = DOCUMENTSTATE.NEW;
                ((FormatDocumentBase)doc).CADDOCUMENTSUBTYPE = ((FileFormatBase)fileFormatProcessor).FileInformation.eCadDocSubType;
                fileFormatProcessor.ProcessNewEs3DFile(ref doc);
                ((EnSuiteClass)appBase).AddDocument(doc);
                ((DocumentBase)doc).RefreshDocumentArea();
                File.Delete(sourceName);
            }
            else
            {
                ((EnSuiteClass)appBase).RefreshApplication();
            }
        }

        /// <summary>
        /// Each click creates and adds a new product information document; no check is made for one
        /// already open.
        /// </summary>
        private void ProductInformationClick()
        {
            short eDocType = DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.PRODUCTINFO;
            IDocument newDoc = GetApplicationObject().CreateDocument(eDocType, null);
            if (newDoc != null)
                ((EnSuiteClass)GetApplicationObject()).AddDocument(newDoc);
        }

        private void ShowProductInformationTool()
        {
            System.Version WinVer = System.Environment.OSVersion.Version;
        }

        /// <summary>
        /// Every tool is refused silently unless the license status check passes. Keys not listed
        /// in the switch are ignored.
        /// </summary>
        public override void ApplicationItems_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (!(this.GetApplicationObject() as ApplicationBase).CheckAppLicense_Status())
                return;
            switch (e.Tool.Key)
            {

                case "Open":
                    this.OpenClick();
                    break;
                case "FreeOpen":
                    this.FreeOpenClick();
                    break;
                case "New":
                    this.CreateNewES3DDocument();
                    break;
                case "Send":
                    (this.GetApplicationObject() as ApplicationBase).SendEmail();
                    break;
                case "Export":
                    // Demo versions block Export and Batch Conversion with a message; license-less
                    // installs also get the commercial-product dialog for Batch Conversion.
                    if ((this.GetApplicationObject() as ApplicationBase).IsDemoVersion())
                    {
                        GeneralUI.ActivateErrorMsgWnd(this, "Export", "Demo Version", "This is a demo version, this operation is not allowed.");
                        break;
                    }
                    this.ExportClick();
                    break;
                case "Batch Conversion":
                    if ((this.GetApplicationObject() as ApplicationBase).IsDemoVersion())
                    {
                        GeneralUI.ActivateErrorMsgWnd(this, "Batch Translation", "Demo Version", "This is a demo version, this operation is not allowed.");
                        break;
                    }
                    if ((this.GetApplicationObject() as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.LICENSE_LESS)
                    {
                        bool bIsLicensed = true;
                        this.Show_Available_In_CommercialProductDlg("Batch Translation", bIsLicensed);
                        break;
                    }
                    this.BatchClick();
                    break;
                case "New Publish Document":
                    this.CreateNewPubDocument();
                    break;
                case "Product Information":
                    this.ProductInformationClick();
                    break;
                case "MRUList":
                    {
                        // The selected recent-file item's key is the file path, which is opened in
                        // normal mode.
                        ListTool listTool = e.Tool as ListTool;
                        if (listTool != null && listTool.SelectedItem != null)
                        {
                            string fileName = listTool.SelectedItem.Key;
                            this.OpenNewDocument(fileName, false);
                        }
                        break;
                    }
                case "Favorites":
                    this.FavoritesToolsClick();
                    break;
                case "TranslationSettings":
                    {
                        string[] strColumnKey = new string[] { "General", "IGES", "NX", "STEP", "JT", "STL", "CATIA V5", "SOLIDWORKS" };
                        (this.GetApplicationObject() as ApplicationBase).ShowCustomSettingsUI("Translation", strColumnKey, true, strColumnKey[0]);
                        break;
                    }
                case "ThumbNailAssociations":
                    ThumbNailAssociationsClick();
                    break;
                // Both keys launch the same collaboration document; the key is passed on as the
                // tool name.
                case "Meet":
                case "Launch":
                    LaunchEnSuiteReVue(e.Tool.Key);
                    break;

            }
        }

        /// <summary>
        /// The collaboration document gets the login session id, the list of open documents and the
        /// tool name. Once added, its tab has no close button.
        /// </summary>
        private void LaunchEnSuiteReVue(string toolName)
        {
            ApplicationBase appBase = (this.GetApplicationObject()) as ApplicationBase;
            ArrayList docList = appBase.GetDocumentsList();
            object[] argList = new object[3];
            argList[0] = (object)DRARINIXLoginWizard.GetSessionID();
            argList[1] = (object)docList;
            argList[2] = (object)toolName;
            short enSuiteReVuedoc = DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.COLLABORATION;
            IDocument doc = appBase.CreateDocument(enSuiteReVuedoc, argList);
            if (doc != null)
            {
                appBase.AddDocument(doc);
                appBase.HideMdiTabCloseButton(doc, true);
            }
        }

        /// <summary>
        /// The dialog is titled with the application name, given the company and sales text, and
        /// shown modally over this form.
        /// </summary>
        private void Show_Available_In_CommercialProductDlg(string strInvoker, bool bIsLicensed)
        {
            string strAppName = (this.GetApplicationObject()as ApplicationBase).GetApplicationName();
            string strCompanyNameAndSalesEmail= (this.GetApplicationObject() as ApplicationBase).GetCompanyNameSalesEmail();
            DRARINIXLabsRestrictSaveAsDialog ccelabsDlg = new DRARINIXLabsRestrictSaveAsDialog(strInvoker, bIsLicensed);
            ccelabsDlg.SetAppName_SalesEmail(strAppName, strCompanyNameAndSalesEmail);
            ccelabsDlg.Text = strAppName;
            ccelabsDlg.ShowDialog(this);
        }
        /// <summary>
        /// Uses the standard file dialog, with no quick-view option. Quick view is instead chosen
        /// by type: tessellation documents open in quick view and all others in normal mode.
        /// </summary>
        void FreeOpenClick()
        {
            System.Windows.Forms.OpenFileDialog openDalog = new System.Windows.Forms.OpenFileDialog();
            System.Collections.ArrayList fileTypes = null;
            FileDialogs.FilterList = null;
            string strFileName = null;
            openDalog.Filter = FileDialogs.GetDlgFilter(FILEDIALOGOPTION.OPEN, ref fileTypes);
            if (openDalog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                strFileName = openDalog.FileName;
            if (strFileName != null)
            {
                IDocument doc = ((ApplicationBase)GetApplicationObject()).GetActiveDocument();
                if (doc != null)
                    ((DocumentBase)doc).RefreshDocumentArea();
                else
                    ((EnSuiteClass)GetApplicationObject()).RefreshApplication();

                FILEINFO fi1 = new FILEINFO();
                FileDialogs.GetDoctypeFiletypeAndExtensions(strFileName, fi1, null);

                bool IsQuickView = false;
                if (fi1.eDocType == DOCUMENTTYPE.TESSELATION)
					IsQuickView = true;
				OpenNewDocument(strFileName, IsQuickView);
            }
        }
        /// <summary>
        /// API to access image icon from the resources
        /// </summary>
        /// <returns>ImageList</returns>
        public ImageList GetIconImageList()
        {
            if (eSDocsImagesList != null)
            {
                return eSDocsImagesList;
            }
            return null;
        }
        /// <summary>
        /// API to access image icon file name/key 
        /// </summary>
        /// <param name="ImageName"></param> 
        /// <returns>Image</returns>
        public System.Drawing.Image GetIconFromResource(string ImageName)
        {
            Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
            string[] s = a.GetManifestResourceNames();
            for (int i = 0; i < s.Length; i++)
            {
                string[] strparts = s[i].Split(new char[] { '.' });
                if ((strparts[strparts.Length - 2] + ".png") == ImageName)
                {
                    return System.Drawing.Image.FromStream(a.GetManifestResourceStream(s[i]));

                }

            }

            return null;

        }

        /// <summary>
        /// Returns once the window has handled the message, so what lParam points at may be freed
        /// then. Where there is no user32 (Mono on X11), the message goes to the Windows Forms
        /// driver, which serves the windows of this process.
        /// </summary>
        public static int SendMessage(
            int hWnd,      // handle to destination window 
            int msg,       // message 
            IntPtr wParam,  // first message parameter 
            IntPtr lParam   // second message parameter 
            )
        {
            // Only PlatformID.Win32NT uses user32; every other platform goes through the Windows
            // Forms driver by reflection.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                return SendMessageWin32(hWnd, msg, wParam, lParam);
            Assembly winForms = typeof(Form).Assembly;
            Type msgType = winForms.GetType("System.Windows.Forms.Msg");
            MethodInfo sendMessage = winForms.GetType("System.Windows.Forms.XplatUI").GetMethod("SendMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new Type[] { typeof(IntPtr), msgType, typeof(IntPtr), typeof(IntPtr) }, null);
            // Enum.ToObject converts the integer message into the internal Msg enum that the
            // driver's SendMessage signature requires.
            return ((IntPtr)sendMessage.Invoke(null, new object[] { new IntPtr(hWnd), Enum.ToObject(msgType, msg), wParam, lParam })).ToInt32();
        }

        /// <summary>
        /// With CharSet.Auto, the SendMessage entry point resolves to the Unicode version on
        /// Windows NT.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "SendMessage")]
        private static extern int SendMessageWin32(int hWnd, int msg, IntPtr wParam, IntPtr lParam);

    }
}
