/*
 * Runs a three-step batch translation wizard on a tab control. The user picks an input and an
 * output file type, then files and an output folder, then starts and watches the processing. The
 * InputFileType and OutputFileType setters turn the chosen type strings into short display names.
 * Those names drive the header, the option panel height and the Next button. nextBtn_Click moves
 * between steps, using the tab index and, on the last step, the button caption as its state.
 * Checked files go into File_FileType_List, parts are queued before assemblies, and
 * m_ProcessManager runs them with a thread cap taken from the parallel-files combo box.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Microsoft.VisualBasic.Devices;
using ListViewItem = System.Windows.Forms.ListViewItem;

#endregion

namespace DRARINIX.CADDocuments
{
    public partial class Batch : DocumentBase, IDocument, ICCEProgressDialog, IUIElementCreationFilter
    {
        #region Variable declaration
        /// <summary>
        /// Output format of the translation, exposed as an int through OutputFileTypeEnum.
        /// AddInputFilestoList compares it to SOLIDWORKS, CATIAV5 and UNIGRAPHICS to decide where a
        /// file's part or assembly flag comes from. nextBtn_Click uses it to decide whether the
        /// use-existing-component option is shown.
        /// </summary>
        private OUTPUTFILETYPE m_FileTypeEnum;
        /// <summary>
        /// While this thread is alive, Batch_FormClosing cancels any attempt to close the form.
        /// TerminateParallelProcessThreads aborts it after the process manager's work has been
        /// aborted.
        /// </summary>
        Thread m_BatchProcessingBackgroundThread = null;
        Dictionary<string, string> FilesWithOutputPath_FromTxtFiles = null;
        string DestFileExtFilter;

        string headingImage = string.Empty;
        string selectedInputType = string.Empty;
        string selectedOutputType = string.Empty;
        string outputDocSubtype = string.Empty;
        /// <summary>
        /// Starts at -1 and is read only through SelectOutputVersion.
        /// </summary>
        int selectedOutputVersion = -1;
        /// <summary>
        /// Its MaximumThreadsAllowed follows the parallel-files combo box. The Terminate action
        /// calls AbortAllProcess and then UpdateUI on it.
        /// </summary>
        ParallelProcessingManager m_ProcessManager = new ParallelProcessingManager();
        string SourceFileExtFilter = "(*.*)|*.*";
        List<string> InputExt = new List<string>();
        string OutputExt = string.Empty;
        string AssemblyExt = string.Empty;
        /// <summary>
        /// Lowercased and compared with "iges", "step", "parasolid" and "unigraphics" when the
        /// process list is built.
        /// </summary>
        string m_InputFileType = string.Empty;
        /// <summary>
        /// Short input type name: the selected filter text before its first "(" with trailing
        /// spaces removed. It stays empty until an input type is chosen, and the OutputFileType
        /// setter treats empty as "no input yet".
        /// </summary>
        string iputFileType = string.Empty;
        /// <summary>
        /// Short output type name, parsed the same way. Empty means never chosen and null means the
        /// choice was cleared. The InputFileType setter redraws the header for both of these states
        /// differently.
        /// </summary>
        string outputFileType = string.Empty;
        /// <summary>
        /// Shown in place of a folder when the saved settings hold no output folder path.
        /// </summary>
        string notYetString = "[Output folder not yet set]";
        /// <summary>
        /// Backing field for SpecifiedOutputDirector. Writing the field directly skips the text box
        /// update and the SetSpecifiedOutputDir call that the setter performs.
        /// </summary>
        string specifiedOutputDirector = string.Empty;
        IGContextMenu contextMenu1;
        UltraTreeNodeColumn _colName;
        UltraTreeNodeColumn _colValue;
        UltraTreeNodeColumn _colOutput;
        UltraTreeNodeColumn _colEdit;
        UltraTreeNodeColumn _colRemove;
        UltraTreeNodeColumn _colConflict;
        int conflictFilesCount = 0;
        int successCount = 0;
        /// <summary>
        /// Row whose progress CustomizeStatusMessage updates. Progress callbacks are dropped while
        /// it is null.
        /// </summary>
        ListViewItem processItem = null;
        Dictionary<string, string> fileSet = new Dictionary<string, string>();
        UltraProgressBar m_Progressbar = null;
        /// <summary>
        /// Maps each checked file path to true for an assembly and false for a part. Because it is
        /// a Dictionary, adding the same path twice in one pass throws ArgumentException. It is
        /// cleared at the start of every AddInputFilestoList call.
        /// </summary>
        Dictionary<string, bool> File_FileType_List = new Dictionary<string, bool>();

        CADDOCSUBTYPE subtype = CADDOCSUBTYPE.NONE;

        /// <summary>
        /// These five colours are near-identical reds that differ only in the red channel (255 down
        /// to 251), so they compare unequal to each other and to defaultColor.
        /// </summary>
        Color conflictColor = Color.FromArgb(255, 0, 0);
        Color existColor = Color.FromArgb(254, 0, 0);
        Color permissionColor = Color.FromArgb(253, 0, 0);
        Color multilingualColor = Color.FromArgb(252, 0, 0);
        Color FolderExistColor = Color.FromArgb(251, 0, 0);
        Color defaultColor = Color.Black;

        /// <summary>
        /// Set only by the file-list constructor. When it is non-null, OnLoad preselects the input
        /// type and adds these files without user interaction.
        /// </summary>
        string[] exportFileList = null;
        #endregion

        #region Controls
        private IContainer components;
        private DRARINIXTabControl batchTabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private SplitContainer splitContainer3;
        private DRARINIXLabel drarinixLabel6;
        private Panel filePanel;
        private UltraListView filesListView;
        private ImageList batchImageList;
        private DRARINIXLabel drarinixLabel7;
        private DRARINIXControlListView processListView;
        private ColumnHeader No;
        private ColumnHeader FilePath;
        private ColumnHeader FileSize;
        private ColumnHeader Progress;
        private ColumnHeader Logfile;
        private UltraTabPageControl ultraTabPageControl4;
        private DRARINIXLabel drarinixLabel11;
        private DRARINIXLabel drarinixLabel10;
        private DRARINIXLabel drarinixLabel8;
        private DRARINIXLinkLabel headerLabel;
        private DRARINIXLabel seperatorLabel2;
        private Panel buttonPanel;
        private DRARINIXButton prevBtn;
        private DRARINIXButton nextBtn;
        private DRARINIXTree foldersTreeView;
        private Panel folderPanel;
        private DRARINIXButton addFileBtn;
        private DRARINIXButton addFolderBtn;
        private DRARINIXButton addFrmTextFileBtn;
        private DRARINIXLabel drarinixLabel5;
        private Panel panel2;
        private Panel panel3;
        private DRARINIXRadioButton outputFolderOption;
        private DRARINIXLabel drarinixLabel12;
        private DRARINIXLabel drarinixWaitInfoLbl;
        private SplitContainer splitContainer2;
        private DRARINIXLabel drarinixLabel3;
        private DRARINIXLabel drarinixLabel4;
        private DRARINIXTextBox outputDirTextBox;
        private DRARINIXButton outputDirBtn;
        private FolderBrowserDialog outputDirBrowserDlg;
        private DRARINIXLabel warningLabel;
        private DRARINIXLabel stepLabel;
        private DRARINIXToolTip batchToolTipManager;
        private DRARINIXToolTip InfoToolTipManager;
        private ImageList toolTipImageList;
        private Panel containerPanel;
        private Panel inputoption_panel;
        private DRARINIXCheckBox drarinixProcesshiddenentityCheckBox;
        private DRARINIXCheckBox drarinixWireframeCheckBox;
        private DRARINIXCheckBox drarinixSheetCheckBox;
        private DRARINIXCheckBox drarinixSolidCheckBox;
        private DRARINIXCheckBox drarinixPointsCheckBox;
        private DRARINIXLabel drarinixLabel1;
        private Panel outputoption_panel;
        private DRARINIXCheckBox drarinixValidateBodyCheckBox;
        private DRARINIXLabel RepresentationLabel;
        private DRARINIXComboBox RepresentationComboBox;
        private DRARINIXLabel drarinixFourthLabel;
        private DRARINIXComboBox drarinixFourthComboBox;
        private DRARINIXLabel drarinixSecondLabel;
        private DRARINIXComboBox drarinixSecondComboBox;
        private DRARINIXLabel drarinixThirdLabel;
        private DRARINIXComboBox drarinixThirdComboBox;
        private DRARINIXLabel drarinixFirstLabel;
        private DRARINIXComboBox drarinixFirstComboBox;
        private DRARINIXLabel drarinixLabel2;
        private DRARINIXTabControl inputTabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraTabPageControl ultraTabPageControl7;
        private DRARINIXTree inputFileTypeTree;
        private DRARINIXTabControl outputTabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private UltraTabPageControl ultraTabPageControl8;
        private DRARINIXTree outputFileTypeTree;
        private UltraTabPageControl ultraTabPageControl9;
        private Panel inputPanel;
        private Panel outputPanel;
        private Panel iPanel;
        private DRARINIXLinkLabel inputSelectedLbl;
        private DRARINIXButton inputChangeBtn;
        private Panel oPanel;
        private DRARINIXLinkLabel outputSelectedLbl;
        private DRARINIXButton outputChangeBtn;
        private DRARINIXCheckBox overwriteCheckBox;
        private DRARINIXCheckBox assmFolderChckBox;
        private DRARINIXCheckBox UseExistingCompFilesCheckBox;
        private DRARINIXLabel drarinixLabel9;
        private DRARINIXLabel seperatorLabel1;
        private DRARINIXButton ConflictButton;
        private DRARINIXLabel drarinixAvailableCoresLabel;
        private DRARINIXLabel drarinixParallelProcessFilesLabel;
        public DRARINIXLabel drarinixStatusLabel;
        public DRARINIXLabel CreateFolderForAsmLabel;
        public DRARINIXLabel UseExistCompInfoLabel;
        private DRARINIXComboBox drarinixParallelProcessingFilesCombobox;
        #endregion

        #region Public properties
        public string SelectedOutputType
        {
            get { return selectedOutputType; }
        }

        public int SelectOutputVersion
        {
            get { return selectedOutputVersion; }
        }

        /// <summary>
        /// Casts the enum to int, so callers see the underlying numeric value of the output format.
        /// </summary>
        public int OutputFileTypeEnum
        {
            get { return (int)m_FileTypeEnum; }
        }
        #endregion

        #region Constructors
        public Batch()
        {
            InitializeComponent();
            UIInitialization();
        }

        /// <summary>
        /// Both fields are assigned after UIInitialization and are only read in OnLoad, which runs
        /// later when the form loads. The filter string must match an input type tree node key for
        /// OnLoad's lookup.
        /// </summary>
        public Batch(string[] sFileNames, string sInputTypeFilter)
        {
            InitializeComponent();
            UIInitialization();
            exportFileList = sFileNames;
            selectedInputType = sInputTypeFilter;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the parts of the UI that need runtime values. It restores the output folder and
        /// folder option from BatchSettings, fills the core-count combo box and hooks tab-change
        /// and closing events. Both constructors call it right after InitializeComponent.
        /// </summary>
        private void UIInitialization()
        {
            //Various additional initializations of the UI
            headingImage = FormattedLinkEditor.EncodeImage(toolTipImageList.Images[1]);
            // The header is formatted-link markup with the heading icon embedded as encoded image
            // data. The InputFileType and OutputFileType setters later replace it with a version
            // naming both types.
            headerLabel.Value = @"<img style='margin:auto 5px; float:Left;' data='" + headingImage +
                                @"'/><span style='color:Black; font-family:Arial; " +
                                @"font-weight:bold; font-size:16pt;'>" + "Batch Translation" + "</span>";

            // Keeps the input and output option panels hidden until both types are chosen. The
            // OutputFileType setter then grows this panel to the combined height of both.
            containerPanel.Height = 0;

            contextMenu1 = new IGContextMenu();
            contextMenu1.ImageList = batchImageList;
            contextMenu1.Style = MenuStyle.Office2007;
            foldersTreeView.ContextMenu = contextMenu1;
            // Expand and collapse both go to OnNodeExpand, so it runs on either change.
            foldersTreeView.AfterExpand += OnNodeExpand;
            foldersTreeView.AfterCollapse += OnNodeExpand;

            // A non-empty saved path goes through the SpecifiedOutputDirector setter. The field
            // starts empty, so the value always differs and the text box and SetSpecifiedOutputDir
            // are updated. With no saved path, only the placeholder is stored in the field.
            string stringEntries = BatchSettings.m_BatchSettings.outputFolderOptions.FolderPath;
            if (!string.IsNullOrEmpty(stringEntries))
            {
                SpecifiedOutputDirector = stringEntries;
            }
            else
            {
                specifiedOutputDirector = notYetString;
            }
            InitializeFoldersTree();

            // Index 0 means output goes beside the input files, and index 1 means the specified
            // folder.
            if (BatchSettings.m_BatchSettings.outputFolderOptions.bSameAsInputFolderPath)
                outputFolderOption.CheckedIndex = 0;
            else
                outputFolderOption.CheckedIndex = 1;

            //Attach event handler to update the step label on change of the selected tab
            batchTabControl.SelectedTabChanged += new SelectedTabChangedEventHandler(batchTabControl_SelectedTabChanged);

            // Appends the logical processor count to the label's design-time text.
            drarinixAvailableCoresLabel.Text += Environment.ProcessorCount;
            PopulateParallelProcessingComboElements();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Batch_FormClosing);
        }

        /// <summary>
        /// Process manager work is aborted first, then the background thread, if it is still
        /// running, gets Thread.Abort. Abort raises ThreadAbortException inside that thread.
        /// </summary>
        private void TerminateParallelProcessThreads()
        {
            m_ProcessManager.AbortAllProcess();
            if (m_BatchProcessingBackgroundThread != null && m_BatchProcessingBackgroundThread.IsAlive)
            {
                m_BatchProcessingBackgroundThread.Abort();
            }
        }

        /// <summary>
        /// Closing is refused with a warning only while the background thread is alive. Otherwise
        /// the form closes normally.
        /// </summary>
        private void Batch_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            //Check if any other background threads are running.
            if (m_BatchProcessingBackgroundThread != null && m_BatchProcessingBackgroundThread.IsAlive)
            {
                string warningMessage = "Some of the files are still getting translated. " +
                    "Please wait until all the files are translated.";
                string applicationName = MainApplication.GetApplicationName();
                DRARINIX.LorlaLio.GeneralUI.ActivateWarningMsgWnd(this, applicationName, "Batch translation", warningMessage);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Offers 1..N parallel files, where N is capped by both core count and whole gigabytes of
        /// RAM and reduced by one when above 1. The selected value is then restored from
        /// GeneralSettings.
        /// </summary>
        private void PopulateParallelProcessingComboElements()
        {
            drarinixParallelProcessingFilesCombobox.Items.Clear();
            int noOfCores = Environment.ProcessorCount;
            ComputerInfo ci = new ComputerInfo();
            // Total physical memory in bytes divided by 2^30 and rounded to whole GB. For example,
            // 16 GB gives 16, and 7.8 GB gives 8.
            int availableMemory = Convert.ToInt32(Math.Round((float)(ci.TotalPhysicalMemory / (1024.0 * 1024.0 * 1024.0)),0));

            // A single core or about 1 GB of RAM allows only one file at a time, so only item 1 is
            // offered and selected.
            if (noOfCores == 1 || availableMemory == 1) 
            {
                drarinixParallelProcessingFilesCombobox.Items.Add(1, "1");
                drarinixParallelProcessingFilesCombobox.Value = 1; 
                return;
            }
            //Decide the default cores to be used for processing as half of the considering
            //the available memory. Also set the maximum available used to total processor cores
            int defaultCoreProcessing = Math.Min(noOfCores, availableMemory / 2);
            // Example: 8 cores and 16 GB give min(8,16) = 8, and the decrement below makes it 7,
            // so items 1..7. With 4 cores and 32 GB the result is 3. If memory rounds to 0 GB,
            // this is 0 and the loop adds no items.
            int maxCoreProcessing = Math.Min(noOfCores, availableMemory);

            if (defaultCoreProcessing > 1 && defaultCoreProcessing == maxCoreProcessing)
            {
                defaultCoreProcessing--;
            }
            if (maxCoreProcessing > 1)
            {
                maxCoreProcessing--;
            }

            for (int count = 1; count <= maxCoreProcessing; count++)
            {
                drarinixParallelProcessingFilesCombobox.Items.Add(count, count.ToString());
            }
            drarinixParallelProcessingFilesCombobox.Value = GeneralSettings.CommonSettings.NoofCoresUsed;
        }

        /// <summary>
        /// Runs from the combo box ValueChanged handler, so every selection change, including the
        /// one made while populating, resets the manager's thread cap.
        /// </summary>
        private void SetMaximumThreadAllowedCount()
        {
            m_ProcessManager.MaximumThreadsAllowed = (int)drarinixParallelProcessingFilesCombobox.Value;
        }

        private void drarinixParallelProcessingFilesCombobox_ValueChanged(object sender, EventArgs e)
        {
            SetMaximumThreadAllowedCount();
        }

        /// <summary>
        /// Setting the input type records the full filter string and derives the short name. For
        /// example, "IGES (*.igs)" splits on "(" into "IGES " and trims to "IGES". It then shows
        /// the name, refreshes the header if an output type exists, and moves the input tab control
        /// to its next page.
        /// </summary>
        private string InputFileType
        {
            set
            {
                selectedInputType = value;
                string[] str = selectedInputType.Split(new String[] { "(" }, StringSplitOptions.RemoveEmptyEntries);
                iputFileType = str[0].TrimEnd();
                // " {" + 0 + "}" builds the literal {0} placeholder that string.Format fills
                // below.
                string inputTypeMessage = @"<p style='text-align:Center;'><span style='font-size:10pt;'>" +
                                          @"<span style='color:Black; font-family:Tahoma; font-weight:bold;'>" +
                                          "Selected input type:" + "</span>" +
                                          @"<span style='color:#15428b; font-family:Arial; " +
                                          @"font-weight:bold; font-size:12pt;'>" +
                                          " {" + 0 + "}</span></span></p>";
                inputSelectedLbl.Value = string.Format(inputTypeMessage, iputFileType);
                // This check is true both for a real output name and for null. The null case swaps
                // in the plain heading, so a cleared output choice does not show "X To".
                if (outputFileType != string.Empty)
                {
                    string messageTemplate = @"<img style='margin:auto 5px; float:Left;' data='" + headingImage +
                                             @"'/><span style=""font-family:Arial; font-weight:bold; font-size:16pt;"">" +
                                             @"<span style=""color:Black;"">" + "Batch Translation" + ":" + "</span> " +
                                             @"<span style=""color:Black; font-size:12pt;"">" +
                                             @"<span style=""color:#15428b;"">" +
                                             @"{" + 0 + "} " +
                                             @"<span style=""color:Black;"">" + "To" + "</span> " +
                                             @"{" + 1 + "}" +
                                             @"</span></span></span>";
                    if (outputFileType == null)
                    {
                        messageTemplate = @"<img style='margin:auto 5px; float:Left;' data='" + headingImage +
                                          @"'/><span style=""font-family:Arial; font-weight:bold; font-size:16pt;"">" +
                                          @"<span style=""color:Black;"">" + "Batch Translation" + "</span>" +
                                          @"</span>";
                    }
                    headerLabel.Value = string.Format(messageTemplate, iputFileType, outputFileType);
                }
                inputTabControl.PerformAction(UltraTabControlAction.SelectNextPage);
            }
        }

        /// <summary>
        /// A non-null value parses and displays the output name the same way. When an input type is
        /// already set, it also redraws the header, opens the option panels and enables Next, and
        /// then it advances the output tab. Null resets the header, hides the options, disables
        /// Next and returns the output tab control to its first tab.
        /// </summary>
        private string OutputFileType
        {
            set
            {
                selectedOutputType = value;
                if(selectedOutputType != null)
                { 
                    string[] str = selectedOutputType.Split(new String[] { "(" }, StringSplitOptions.RemoveEmptyEntries);
                    outputFileType = str[0].TrimEnd();
                    string outputTypeMessage = @"<p style='text-align:Center;'><span style='font-size:10pt;'>" +
                                               @"<span style='color:Black; font-family:Tahoma; font-weight:bold;'>" +
                                               "Selected output type:" + "</span>" +
                                               @"<span style='color:#15428b; font-family:Arial; " +
                                               @"font-weight:bold; font-size:12pt;'>" +
                                               " {" + 0 + "}</span></span></p>";
                    outputSelectedLbl.Value = string.Format(outputTypeMessage, outputFileType);

                    if (iputFileType != string.Empty)
                    {
                        string messageTemplate = "<img style='margin:auto 5px; float:Left;' data='" + headingImage +
                                                 @"'/><span style=""font-family:Arial; font-weight:bold; font-size:16pt;"">" +
                                                 @"<span style=""color:Black;"">" + "Batch Translation" + ":" + "</span> " +
                                                 @"<span style=""color:Black; font-size:12pt;"">" +
                                                 @"<span style=""color:#15428b;"">" +
                                                 @"{" + 0 + "} " +
                                                 @"<span style=""color:Black;"">" + "To" + "</span> " +
                                                 @"{" + 1 + "}" +
                                                 @"</span></span></span>";
                        headerLabel.Value = string.Format(messageTemplate, iputFileType, outputFileType);
                        // The container becomes exactly tall enough for both option panels; the
                        // null branch shrinks it back to 0.
                        containerPanel.Height = inputoption_panel.Height + outputoption_panel.Height;
                        nextBtn.Enabled = true;
                    }
                    outputTabControl.PerformAction(UltraTabControlAction.SelectNextPage);
                }
                else
                {
                    outputFileType = null;
                    string messageTemplate = "<img style='margin:auto 5px; float:Left;' data='" + headingImage +
                                                 @"'/><span style=""font-family:Arial; font-weight:bold; font-size:16pt;"">" +
                                                 @"<span style=""color:Black;"">" + "Batch Translation" + "</span>" +
                                                 @"</span>";
                    headerLabel.Value = messageTemplate;
                    containerPanel.Height = 0;
                    nextBtn.Enabled = false;
                    outputTabControl.SelectedTab = outputTabControl.Tabs[0];
                }
            }
        }

        /// <summary>
        /// Does nothing when the value is unchanged, so SetSpecifiedOutputDir runs once per real
        /// change of folder.
        /// </summary>
        private string SpecifiedOutputDirector
        {
            set
            {
                if (specifiedOutputDirector != value)
                {
                    specifiedOutputDirector = value;
                    outputDirTextBox.Text = specifiedOutputDirector;
                    SetSpecifiedOutputDir(specifiedOutputDirector);
                }
            }
        }

        public short GetDocumentType()
        {
            return DOCUMENTTYPE.BATCH;
        }

        public string GetIcon()
        {
            return System.IO.Path.Combine(Application.StartupPath, "Images", "Tools.ico");
        }

        /// <summary>
        /// Progress callback: the message text is ignored and the entity counts go to
        /// UpdateProgressBar for the current row. Example: 3 and 10 report progress on entity 3 of
        /// 10.
        /// </summary>
        public void CustomizeStatusMessage(string status_message, int current_entity, int total_entity)
        {
            if (processItem != null)
            {
                UpdateProgressBar(processItem, current_entity, total_entity);
            }
        }

        public void CustomizeVerboseMessage(string verbose_message)
        {
        }

        public void ProcessCompleted()
        {
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// The input type list must be populated before a node can be looked up by key. With a
        /// preloaded file list, the input type is applied through its setter, which updates the
        /// label and moves the tab. The matching tree node is checked, output types for that input
        /// are filled, and then the files are added.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            PopulateInputFileTypeList();
            if (exportFileList != null)
            {
                InputFileType = selectedInputType;
                inputFileTypeTree.Nodes[selectedInputType].CheckedState = CheckState.Checked;
                PopulateOutputFileTypeList(selectedInputType, false);
                //Populate the list of files selected to be exported in one of the folders
                AddFileToList(exportFileList);
            }
            headerLabel.Focus();
        }

        /// <summary>
        /// Tab indexes are zero-based, so the second tab reads "Step: 2 of 3".
        /// </summary>
        private void batchTabControl_SelectedTabChanged(Object sender, SelectedTabChangedEventArgs e)
        {
            int selectedTab = batchTabControl.SelectedTab.Index;
            string labelString = string.Format("Step: {0} of 3", selectedTab + 1);
            stepLabel.Text = labelString;
        }
        #region Process the list of items
        /// <summary>
        /// Walks the folder tree and gathers every row whose name cell value reads "Checked" or
        /// "True". It sorts them into parts and assemblies in File_FileType_List and queues all
        /// parts before all assemblies in the process list. A top-level node with visible children
        /// is treated as a folder and only its direct children are read; any other top-level node
        /// is a file itself.
        /// </summary>
        private void AddInputFilestoList()
        {
            List<string> filepathlist = new List<string>();
            //There are times where some the sub components may be done through
            //direct transalation. In those cases, we want to add sub component
            //files in the first step so that the direct translation gets applied.
            List<string> subcomponentfilepathlist = new List<string>();
            List<string> assemblyfileslist = new List<string>();
            string filepath = null;

            //Set the process item list
            ClearProcessItems();
            File_FileType_List.Clear();


            foreach (UltraTreeNode node in foldersTreeView.Nodes)
            {
                if (node.HasVisibleNodes)
                {
                    foreach (UltraTreeNode childnode in node.Nodes)
                    {
                        filepath = childnode.Key;
                        string fileStatus = childnode.GetCellValue(_colName).ToString();
                        if (fileStatus == "Checked" || fileStatus == "True")
                        {
                            // For IGES, STEP, Parasolid or Unigraphics input going to SolidWorks,
                            // CATIA V5 or Unigraphics, the assembly flag comes from the node Tag
                            // alone. Every other combination is classified later by IsAPartFile.
                            string fileType = m_InputFileType.ToLower();
                            if (fileType.Equals("iges") || fileType.Equals("step") ||
                                fileType.Equals("parasolid") || fileType.Equals("unigraphics"))
                            {
                                if ((m_FileTypeEnum == OUTPUTFILETYPE.SOLIDWORKS) ||
                                    (m_FileTypeEnum == OUTPUTFILETYPE.CATIAV5)    ||
                                    (m_FileTypeEnum == OUTPUTFILETYPE.UNIGRAPHICS))
                                {
                                    // Case-sensitive comparison: only a Tag exactly equal to
                                    // "Assembly" marks an assembly. A null or any other Tag means
                                    // part.
                                    if (childnode.Tag != null &&
                                        string.Compare(childnode.Tag as string, "Assembly", false) == 0)
                                    {
                                        File_FileType_List.Add(filepath, true);
                                    }
                                    else
                                    {
                                        File_FileType_List.Add(filepath, false);
                                    }
                                }
                                else
                                {
                                    subcomponentfilepathlist.Add(filepath);
                                }
                            }
                            else
                            {
                                subcomponentfilepathlist.Add(filepath);
                            }
                        }
                    }
                }
                else
                {
                    filepath = node.Key;
                    string fileStatus = node.GetCellValue(_colName).ToString();
                    if (fileStatus == "Checked" || fileStatus == "True")
                    {
                        string fileType = m_InputFileType.ToLower();
                        if (fileType.Equals("iges") || fileType.Equals("step") ||
                            fileType.Equals("parasolid") || fileType.Equals("unigraphics"))
                        {

                            if ((m_FileTypeEnum == OUTPUTFILETYPE.SOLIDWORKS) ||
                                (m_FileTypeEnum == OUTPUTFILETYPE.CATIAV5) ||
                                (m_FileTypeEnum == OUTPUTFILETYPE.UNIGRAPHICS))
                            {
                                if (node.Tag != null &&
                                    string.Compare(node.Tag as string, "Assembly", false) == 0)
                                {
                                    File_FileType_List.Add(filepath, true);
                                }
                                else
                                {
                                    File_FileType_List.Add(filepath, false);
                                }
                            }
                            else
                            {
                                subcomponentfilepathlist.Add(filepath);
                            }
                        }
                        else
                        {
                            subcomponentfilepathlist.Add(filepath);
                        }
                    }
                }
            }

            // Deferred files are classified here, after the tree walk, so IsAPartFile runs once
            // per file. A false result makes the file an assembly.
            foreach (string fp in subcomponentfilepathlist)
            {
                if (IsAPartFile(fp))
                {
                    File_FileType_List.Add(fp, false);
                }
                else
                {
                    File_FileType_List.Add(fp, true);
                }
            }

            var enumerator = File_FileType_List.GetEnumerator();

            while(enumerator.MoveNext())
            {
                if (!enumerator.Current.Value)
                {
                    filepathlist.Add(enumerator.Current.Key);
                }
                else
                {
                    assemblyfileslist.Add(enumerator.Current.Key);
                }
            }

            // Parts take the front of the array and assemblies follow. For example, checked a.stp
            // tagged Assembly and b.stp untagged are queued as b.stp, then a.stp.
            string [] stringArr = new string[ filepathlist. Count + assemblyfileslist.Count];

            filepathlist.CopyTo(stringArr, 0);
            assemblyfileslist.CopyTo(stringArr, filepathlist.Count);
           

            foreach (string filePath in stringArr)
            {
                AddProcessItem(filePath);
            }
            // The parallel processing UI is switched on only when at least one part is queued. An
            // assemblies-only batch does not call SetParallelProcessingUI here.
            if (filepathlist.Count > 0)
            {
                SetParallelProcessingUI(true);
            }
            subcomponentfilepathlist.Clear();
            filepathlist.Clear();
            assemblyfileslist.Clear();
        }
        #endregion
        #endregion
        #region Event Handlers for Control
        /// <summary>
        /// Wizard navigation keyed on the current tab index. On the last tab, the Next button
        /// caption acts as the state: "Start", "Terminate" and "View Summary" each run a different
        /// action, so captions set elsewhere must match these literals exactly.
        /// </summary>
        private void nextBtn_Click(object sender, EventArgs e)
        {
            ShowWarningMessage(false);
            int selectedtab = this.batchTabControl.SelectedTab.Index;
            switch (selectedtab)
            {
                case 0:
                    batchTabControl.PerformAction(UltraTabControlAction.SelectNextPage);
                    nextBtn.Text = "Next >>";
                    //Predict conflict in file set
                    PredictConflict();
                    if (foldersTreeView.Nodes.Count == 0)
                        MakeWaitInfoLblVisible("Drop " + this.iputFileType + " here...");
                    
                    //Initialize the UseExistingCompFile option unchecked by default
                    //If resumed the same as earlier using the back key then there is no
                    //harm in resetting this. This will ensure that things are managed well in
                    //the background for the right option.
                    BatchSettings.m_BatchSettings.b_UseExistingCompFiles = false;

                    // The use-existing-component option is offered only for CATIA V5 and
                    // SolidWorks output. For every other output the option is hidden and the
                    // setting stays at the false written just above.
                    if (m_FileTypeEnum == OUTPUTFILETYPE.CATIAV5 ||
                        m_FileTypeEnum == OUTPUTFILETYPE.SOLIDWORKS)
                    {
                        UseExistingCompFilesCheckBox.Visible = true;
                        UseExistCompInfoLabel.Visible = true;
                        if (UseExistingCompFilesCheckBox.Checked)
                        {
                            BatchSettings.m_BatchSettings.b_UseExistingCompFiles = true;
                        }
                    }
                    else
                    {
                        UseExistCompInfoLabel.Visible = false;
                        UseExistingCompFilesCheckBox.Visible = false;
                    }
                    prevBtn.Visible = true;
                    break;
                // Rebuilds the process list from the current tree every time Next is pressed on
                // the file step. AddInputFilestoList clears earlier items first, so going back and
                // forward does not duplicate rows.
                case 1:
                    drarinixStatusLabel.Visible = false;
                    //Update the preferences from the first step.
                    ProcessFilesToProcessList();
                    AddInputFilestoList();
                    break;
                case 2:
                    switch (nextBtn.Text)
                    {
                        case "Start":
                            nextBtn.Enabled = false;
                            prevBtn.Visible = false;
                            OnStartClick();
                            processListView.Focus();
                            drarinixParallelProcessingFilesCombobox.Enabled = false;

                            #region Initialization
                            // Unless IsDirectTransReqdToSTEP returns true, the buttons switch to
                            // Terminate and Pause. When it returns true, Next stays disabled and
                            // Prev stays hidden after Start.
                            if (!IsDirectTransReqdToSTEP())
                            {
                                nextBtn.Text = "Terminate";
                                prevBtn.Text = "Pause";
                                nextBtn.Enabled = true;
                                prevBtn.Visible = true;
                            }
                            #endregion
                            //Add processListView hand cursor
                            processListView.MouseDown += new MouseEventHandler(processListView_MouseDown);
                            //Add processListView hot tracking
                            processListView.MouseMove += new MouseEventHandler(processListView_MouseMove);
                            break;

                        case "View Summary":
                            OnViewSummaryClick();
                            break;

                        case "Terminate":
                            // Uses the MDI parent's window handle, so this form must be hosted as
                            // an MDI child here. The taskbar progress is cleared before the
                            // threads are aborted and the list view is refreshed.
                            TaskbarProgress.SetState(MdiParent.Handle, TaskbarProgress.TaskbarStates.NoProgress);
                            TerminateParallelProcessThreads();
                            m_ProcessManager.UpdateUI();
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows a hand cursor only while the pointer is strictly inside the bounds of sub-item 4
        /// of a row and that sub-item has text. Edge pixels and empty cells keep the default
        /// cursor.
        /// </summary>
        private void processListView_MouseMove(Object sender, MouseEventArgs e)
        {
            ListViewItem item = processListView.GetItemAt(e.Location.X, e.Location.Y);
            if (item != null)
            {
                int itemX = item.SubItems[4].Bounds.X;
                int itemY = item.SubItems[4].Bounds.Y;
                int itemMaxX = itemX + item.SubItems[4].Bounds.Width;
                int itemMaxY = itemY + item.SubItems[4].Bounds.Height;
                if (itemX < e.Location.X && e.Location.X < itemMaxX && itemY < e.Location.Y && e.Location.Y < itemMaxY)
                {
                    if (!string.IsNullOrEmpty(item.SubItems[4].Text)) processListView.Cursor = Cursors.Hand;
                    else processListView.Cursor = Cursors.Default;
                }
                else processListView.Cursor = Cursors.Default;
            }
            else
                processListView.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A click strictly inside sub-item 4 starts whatever that sub-item's Name holds through
        /// Process.Start. This tests Name, not the Text that MouseMove checks, so a cell can show a
        /// hand cursor but open nothing if its Name is empty.
        /// </summary>
        private void processListView_MouseDown(Object sender, MouseEventArgs e)
        {
            ListViewItem item = processListView.GetItemAt(e.Location.X, e.Location.Y);
            if (item != null)
            {
                int itemX = item.SubItems[4].Bounds.X;
                int itemY = item.SubItems[4].Bounds.Y;
                int itemMaxX = itemX + item.SubItems[4].Bounds.Width;
                int itemMaxY = itemY + item.SubItems[4].Bounds.Height;
                if (itemX < e.Location.X && e.Location.X < itemMaxX && itemY < e.Location.Y && e.Location.Y < itemMaxY && item.SubItems[4].Name != string.Empty)
                    Process.Start(item.SubItems[4].Name);
            }
        }
        #endregion
    }
}
