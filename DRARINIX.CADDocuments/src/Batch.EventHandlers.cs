/*
 * Event handlers for the batch conversion page: the buttons and tree views through which the user
 * picks an input and output file type, adds input files and folders, reviews output conflicts and
 * moves between the wizard tabs. Input files can also come from text files, where each line holds
 * an existing input path and may be followed by an output path; those output paths go into
 * FilesWithOutputPath_FromTxtFiles. Conflict states are carried only by the fore color of the
 * output path cells, and both the conflict filter and the conflict tooltip read them back from
 * that color. The Next and Previous buttons are reused across tabs, and their captions ("View
 * Summary", "New Session", "Pause", "Resume") select what prevBtn_Click does next, so changing a
 * caption in one place changes behavior elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO.Packaging;
using System.IO;
using System.Windows.Interop;
using System.Windows.Controls;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.IGControls;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.FormattedLinkLabel;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;

namespace DRARINIX.CADDocuments
{
    #region Batch
    /// <summary>
    /// This class is the UI class for batch document
    /// </summary>
    public partial class Batch : DocumentBase, IDocument, ICCEProgressDialog, IUIElementCreationFilter
    {
        /// <summary>
        /// Method to set parallel processing UI status (visible or not visible)
        /// </summary>
        /// <param name="status">visible or not </param>
        public void SetParallelProcessingUI(bool status)
        {
            // If MFR is available, make parallel process combobox visible/not visible accoording to status .
            if (IsMultiFileProcessingAvailable())
            {
                // The parallel processing controls are touched only when multi-file processing is
                // available; otherwise they keep their current state whatever the status.
                drarinixParallelProcessFilesLabel.Visible = status;
                drarinixParallelProcessingFilesCombobox.Enabled = status;
                drarinixParallelProcessingFilesCombobox.Visible = status;
            }
            // Hiding the parallel UI also switches the navigation buttons to their end-of-run
            // captions, which prevBtn_Click on tab index 2 then reads as "New Session".
            if (!status)
            {
                nextBtn.Text = "View Summary";
                nextBtn.Enabled = true;
                prevBtn.Text = "New Session";
                prevBtn.Visible = true;
            }
        }

        /// <summary>
        /// Filters the input tree by the fore color of the visible output path columns. A node is
        /// shown only when its color is one of the five conflict colors, and false shows every leaf
        /// again. Only leaves are decided: a root with visible children keeps its own visibility,
        /// and a root without them is treated as a file itself.
        /// </summary>
        private void ShowHideConflictFiles(bool bShowConflictFilesonly)
        {
            if (bShowConflictFilesonly)
            {
                // show only files which has conflict or has write permission 
                foreach (UltraTreeNode node in foldersTreeView.Nodes)
                {
                    // A root without visible children is a single file entry, so its own cells are
                    // tested instead of those of its sub nodes.
                    if (!node.HasVisibleNodes)
                    {
                        if (foldersTreeView.ColumnSettings.RootColumnSet.Columns["Output Path1"].Visible)
                        {
                            Color foreColor = node.Cells["Output Path1"].Appearance.ForeColor;
                            if ((foreColor == permissionColor) || (foreColor == existColor) || (foreColor == conflictColor) || (foreColor == multilingualColor) || (foreColor == FolderExistColor))
                            {
                                foldersTreeView.Nodes[node.Key].Visible = true;
                            }
                            else
                            {
                                foldersTreeView.Nodes[node.Key].Visible = false;
                            }
                        }

                        // When both output columns are visible, this second test runs last, so the
                        // Output Path2 color alone decides the node's final visibility.
                        if (foldersTreeView.ColumnSettings.RootColumnSet.Columns["Output Path2"].Visible)
                        {
                            Color foreColor = node.Cells["Output Path2"].Appearance.ForeColor;
                            if ((foreColor == permissionColor) || (foreColor == existColor) || (foreColor == conflictColor) || (foreColor == multilingualColor) || (foreColor == FolderExistColor))
                            {
                                foldersTreeView.Nodes[node.Key].Visible = true;
                            }
                            else
                            {
                                foldersTreeView.Nodes[node.Key].Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // Sub nodes are reached again through their keys, so each key must be
                        // unique within its parent for the right node to be changed.
                        foreach (UltraTreeNode subNode in node.Nodes)
                        {

                            if (foldersTreeView.ColumnSettings.RootColumnSet.Columns["Output Path1"].Visible)
                            {
                                Color foreColor = subNode.Cells["Output Path1"].Appearance.ForeColor;

                                if ((foreColor == permissionColor) || (foreColor == existColor) || (foreColor == conflictColor) || (foreColor == multilingualColor) || (foreColor == FolderExistColor))
                                {
                                    foldersTreeView.Nodes[node.Key].Nodes[subNode.Key].Visible = true;
                                }
                                else
                                {
                                    foldersTreeView.Nodes[node.Key].Nodes[subNode.Key].Visible = false;
                                }
                            }

                            if (foldersTreeView.ColumnSettings.RootColumnSet.Columns["Output Path2"].Visible)
                            {

                                Color foreColor = subNode.Cells["Output Path2"].Appearance.ForeColor;
                                if ((foreColor == permissionColor) || (foreColor == existColor) || (foreColor == conflictColor) || (foreColor == multilingualColor) || (foreColor == FolderExistColor))
                                {
                                    foldersTreeView.Nodes[node.Key].Nodes[subNode.Key].Visible = true;
                                }
                                else
                                {
                                    foldersTreeView.Nodes[node.Key].Nodes[subNode.Key].Visible = false;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // show all
                foreach (UltraTreeNode rootNode in foldersTreeView.Nodes)
                {
                    // Show-all tests HasNodes and not HasVisibleNodes, so leaves hidden by the
                    // filter are still reached and made visible again.
                    if (!rootNode.HasNodes)
                    {
                        foldersTreeView.Nodes[rootNode.Key].Visible = true;
                    }
                    else
                    {
                        foreach (UltraTreeNode subNode in rootNode.Nodes)
                        {
                            foldersTreeView.Nodes[rootNode.Key].Nodes[subNode.Key].Visible = true;
                        }
                    }
                }
            }

            // refresh tree view
            foldersTreeView.ExpandAll();
        }

        /// <summary>
        /// Toggles the tree between all files and conflicts only. The button caption is the only
        /// record of the current mode, and any other caption makes the click do nothing.
        /// </summary>
        private void ConflictButton_Click(object sender, EventArgs e)
        {
            String strConflictBtnText = ConflictButton.Text;
            if (strConflictBtnText == "Show Conflict(s) only")
            {
                ShowHideConflictFiles(true);
                ConflictButton.Text = "Show All File(s)";
                ShowWarningMessage(true);
            }
            else if (strConflictBtnText == "Show All File(s)")
            {
                ShowHideConflictFiles(false);
                ConflictButton.Text = "Show Conflict(s) only";
                ShowWarningMessage(true);
            }
        }

        /// <summary>
        /// Previous Button Control
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event</param>
        private void prevBtn_Click(object sender, EventArgs e)
        {
            // Any Previous press hides the conflict warning and the status label before the action
            // for the current tab runs.
            ShowWarningMessage(false);
            int currentSelectedTab = batchTabControl.SelectedTab.Index;
            drarinixStatusLabel.Visible = false;
            switch (currentSelectedTab)
            {
                // Back from the second tab to the first; the conflict filter is cleared so the
                // file list is complete when the user returns.
                case 1:
                    batchTabControl.PerformAction(UltraTabControlAction.SelectPreviousTab);
                    nextBtn.Text = "Next >>";
                    ShowHideConflictFiles(false);
                    nextBtn.Enabled = true;
                    prevBtn.Visible = false;
                    ConflictButton.Visible = false;
                    break;
                case 2:
                    // On tab index 2 the caption chooses the action: "New Session" resets the
                    // batch, "Pause" and "Resume" toggle all running processes and swap the
                    // caption, and any other caption steps back one tab.
                    if (prevBtn.Text == "New Session")
                    {
                        ResetBatch();
                        PopulateParallelProcessingComboElements();
                        break;
                    }
                    else if (prevBtn.Text == "Pause")
                    {
                        prevBtn.Text = "Resume";
                        // Pause and Resume stay on this tab; the caption is flipped first, so the
                        // next click performs the opposite call.
                        m_ProcessManager.PauseAllProcess();
                    }
                    else if (prevBtn.Text == "Resume")
                    {
                        prevBtn.Text = "Pause";
                        m_ProcessManager.ResumeAllProcess();
                    }
                    else
                    {
                        batchTabControl.PerformAction(UltraTabControlAction.SelectPreviousTab);
                        ShowHideConflictFiles(false);
                        // Stepping back runs the conflict prediction again so the cell colors
                        // match the current settings before the filter is next used.
                        PredictConflict();
                        nextBtn.Text = "Next >>";
                        drarinixParallelProcessFilesLabel.Visible = false;
                        drarinixParallelProcessingFilesCombobox.Visible = false;
                    }
                    break;
                // From the last tab the Next button goes back to "View Summary", the caption it
                // has at the end of a run.
                case 3:
                    batchTabControl.PerformAction(UltraTabControlAction.SelectPreviousTab);
                    nextBtn.Text = "View Summary";
                    break;
            }
        }

        /// <summary>
        /// addFolderBtn Control
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event</param>
        private void addFolderBtn_Click(object sender, EventArgs e)
        {
            // An empty or null path means the folder dialog gave nothing, so the tree and the drop
            // hint are left unchanged.
            string strFolderPath = InputFolder();
            if (string.IsNullOrEmpty(strFolderPath))
            {
                return;
            }
            AddFolder(strFolderPath);
            // If the folder added no nodes, the drop hint for the current input type is shown
            // again.
            if (foldersTreeView.Nodes.Count == 0)
                MakeWaitInfoLblVisible("Drop " + iputFileType + " here...");
        }

        /// <summary>
        /// addFrmTextFileBtn_Click Control
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event</param>
        private void addFrmTextFileBtn_Click(object sender, EventArgs e)
        {
            // Reads the chosen text files through AddTextFiles; if the tree is still empty
            // afterwards, the drop hint is restored.
            AddInputFilesFromTextFile();
            if (foldersTreeView.Nodes.Count == 0)
                MakeWaitInfoLblVisible("Drop " + iputFileType + " here...");
            foldersTreeView.Focus();
        }

        /// <summary>
        /// AddInputFilesFromTextFile method browse from input .txt file and process it
        /// </summary>
        private void AddInputFilesFromTextFile()
        {
            string title = "Browse for Input text file(s)";
            string filter = "Text Files (*.txt)|*.txt";
            // A null result means the dialog returned no files and nothing is read.
            string[] filePaths = InputFile(title, filter);
            if (filePaths == null)
            {
                return;
            }
            // Input text file		
            AddTextFiles(filePaths);
        }

        /// <summary>
        /// Collects the input paths listed in the given text files, keeping only files that exist
        /// and match the selected input type, each path once, in file and line order. As a side
        /// effect it rebuilds FilesWithOutputPath_FromTxtFiles from scratch, so output paths from
        /// an earlier import are lost.
        /// </summary>
        private List<string> ReadInputFilesInTextfiles(string[] Textfiles)
        {
            List<string> InputList = new List<string>();

            FILEINFO fileInfo = FileDialogs.GetFileInfoFromFileType(selectedInputType);
            // Dictionary to hold the input files (Key) and OutputPaths (Value).

            if (FilesWithOutputPath_FromTxtFiles == null)
            {
                FilesWithOutputPath_FromTxtFiles = new Dictionary<string, string>();
            }
            // Cleared here because GetinputfilenameFromLine adds to this dictionary for each line
            // read below.
            FilesWithOutputPath_FromTxtFiles.Clear();

            foreach (string Textfilepath in Textfiles)
            {
                StreamReader textReader = File.OpenText(Textfilepath);
                if (textReader != null)
                {
                    while (!textReader.EndOfStream)
                    {
                        string line = textReader.ReadLine();
                        // Double quotes are removed from the whole line, so quoted paths that
                        // contain spaces become plain space-separated text for the prefix search
                        // in GetinputfilenameFromLine.
                        line = line.Trim();
                        string quote = string.Empty;
                        quote += "\"";
                        if (line.Contains(quote))
                        {
                            line = line.Replace(quote, string.Empty);
                        }

                        string path = GetinputfilenameFromLine(line);
                        // A line whose path is empty, missing or of another file type is skipped;
                        // a repeated path is kept only once.
                        if (IsFileValidForInput(path, fileInfo.eFileType) && !InputList.Contains(path))
                        {
                            InputList.Add(path);
                        }
                    }
                    textReader.Close();
                }
            }
            return InputList;
        }

        /// <summary>
        /// Finds the shortest run of leading space-separated words that names an existing file,
        /// joining them back with single spaces. For "C:\My Parts\a.prt D:\out" the test tries
        /// "C:\My", then "C:\My Parts\a.prt", which exists; the rest, "D:\out", is stored as that
        /// file's output path. Returns an empty string when no prefix exists.
        /// </summary>
        private string GetinputfilenameFromLine(string line)
        {
            String filename = string.Empty;
            String[] splitline = line.Split(' ');
            string tempPath = string.Empty;

            foreach (String str in splitline)
            {
                tempPath += str;
                if (File.Exists(tempPath))
                {
                    filename = tempPath;
                    // Text after the path and the one separating space is the output path, with
                    // leading spaces trimmed.
                    if (line.Length > tempPath.Length + 1)
                    {
                        String strOutputpath = line.Substring(tempPath.Length + 1);
                        strOutputpath = strOutputpath.TrimStart();
                        // For a file listed more than once, only the first output path found is
                        // kept.
                        if (!string.IsNullOrEmpty(strOutputpath) && !FilesWithOutputPath_FromTxtFiles.ContainsKey(filename))
                        {
                            // Populate Dictionary : Key -> Input file name, Value -> User defined Output path
                            FilesWithOutputPath_FromTxtFiles.Add(filename, strOutputpath);
                        }
                    }
                    tempPath = string.Empty;
                    // Stops at the first match, so a shorter existing prefix wins over a longer
                    // one.
                    break;
                }
                // Restores the space consumed by Split; runs of spaces in the line become empty
                // words, so each space is restored one at a time.
                tempPath += " ";
            }

            return filename;
        }


        /// <summary>
        /// An input is valid only if it exists on disk and the file type worked out from its path
        /// equals the selected input file type.
        /// </summary>
        private bool IsFileValidForInput(String filepath, String inputfiletype)
        {
            if (String.IsNullOrEmpty(filepath))
                return false;

            if (!File.Exists(filepath))
                return false;

            FILEINFO fileinfo = new FILEINFO();
            // The file information is filled in from the path; the fields that come back decide
            // the match below.
            FileDialogs.GetDoctypeFiletypeAndExtensions(filepath, fileinfo);
            if (fileinfo == null)
                return false;
            else
            {
                if (inputfiletype == fileinfo.eFileType)
                    return true;
                else
                    return false;
            }
        }


        /// <summary>
        /// addFileBtn Control
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event</param>
        private void addFileBtn_Click(object sender, EventArgs e)
        {
            AddInputFile();
            foldersTreeView.Focus();
        }

        /// <summary>
        /// inputFileTypeTree_AfterCheck Tree Control
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event</param>
        private void inputFileTypeTree_AfterCheck(object sender, NodeEventArgs e)
        {
            UltraTreeNode node = e.TreeNode;
            SetSelectedNodeAsInput(node);
        }

        /// <summary>
        /// Makes the given node the checked input type. The output type list, the input tree and
        /// the STEP option are rebuilt only when the node's text differs from selectedInputType, so
        /// clicking the current type again changes nothing.
        /// </summary>
        private void SetSelectedNodeAsInput(Infragistics.Win.UltraWinTree.UltraTreeNode node)
        {
            if (node == null)
            {
                return;
            }

            // The node is checked before the comparison, so even a repeated click leaves it
            // checked.
            node.CheckedState = System.Windows.Forms.CheckState.Checked;

            if (selectedInputType != node.Text)
            {
                InputFileType = node.Text;
                // Files added under the old input type are cleared because they would no longer
                // match the new type.
                ClearTreeNodes();
                PopulateOutputFileTypeList(selectedInputType, false);

                // The STEP checkbox depends on the input type as well as the output type, so it is
                // decided again after every input change.
                DecideDoubleTranslationOptionForSTEP();
            }
        }

        /// <summary>
        /// inputFileTypeTree_MouseDown Control
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event</param>
        private void inputFileTypeTree_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left click selects an input type; a click on empty space gives a null node,
            // which SetSelectedNodeAsInput ignores.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                UltraTreeNode node = inputFileTypeTree.GetNodeFromPoint(e.Location);
                SetSelectedNodeAsInput(node);
            }
        }

        /// <summary>
        /// Shows the double translation checkbox only for STEP output from CATIAV5 input, and
        /// presets it from the saved StepOpt setting "Yes". For any other output type the checkbox
        /// is left exactly as it was.
        /// </summary>
        private void DecideDoubleTranslationOptionForSTEP()
        {
            if (m_FileTypeEnum == OUTPUTFILETYPE.STEP)
            {
                if (String.Compare(m_InputFileType, "CATIAV5") == 0)
                {
                    drarinixValidateBodyCheckBox.Visible = true;
                    if (BatchSettings.m_BatchSettings.StepOpt.IsDoubleTranslation == "Yes")
                    {
                        drarinixValidateBodyCheckBox.Checked = true;
                    }
                    else
                    {
                        drarinixValidateBodyCheckBox.Checked = false;
                    }
                }
                else
                {
                    drarinixValidateBodyCheckBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// outputFileTypeTree_MouseDown Control
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event</param>
        private void outputFileTypeTree_MouseDown(object sender, MouseEventArgs e)
        {
            // Gives the output type list single-choice behavior: a left click checks the clicked
            // node and clears all the others.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                UltraTreeNode node = outputFileTypeTree.GetNodeFromPoint(e.Location);
                if (node != null)
                {
                    //if file list is empty no warning will be shown
                    if (foldersTreeView.Nodes.Count > 0 && selectedInputType != String.Empty && selectedOutputType != String.Empty)
                    {
                        if (BatchSettings.m_BatchSettings.ChgOutputFileTyp.ShowWarning)
                        {
                            bool bShowDlgAgain = false;
                            DialogResult dres = GeneralUI.ActivateWarningMsgWndWithYesNo(this, "Output File Type", "Change Output File Type", "This will modify output file type of the data to be converted. Do you want to continue with this change?", true, out bShowDlgAgain);
                            if (dres == DialogResult.No)
                            {
                                // On No the previous output type is checked and made active again,
                                // and the click is dropped before any node is changed.
                                if (outputFileTypeTree.Nodes.Contains(selectedOutputType))
                                {
                                    outputFileTypeTree.Nodes[selectedOutputType].CheckedState = System.Windows.Forms.CheckState.Checked;
                                    outputFileTypeTree.ActiveNode = outputFileTypeTree.Nodes[selectedOutputType];
                                }
                                return; // don't want to change the selection
                            }
                            else
                            {
                                // When the user asks not to see the dialog again, the saved
                                // setting turns the warning off for later changes.
                                if (bShowDlgAgain)
                                    BatchSettings.m_BatchSettings.ChgOutputFileTyp.ShowWarning = !bShowDlgAgain;
                            }
                        }
                    }
                    // processing required only if it is left button
                    foreach (UltraTreeNode temp in outputFileTypeTree.Nodes)
                    {
                        if (temp == node)
                        {
                            temp.CheckedState = System.Windows.Forms.CheckState.Checked;
                        }
                        else
                        {
                            temp.CheckedState = System.Windows.Forms.CheckState.Unchecked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// outputFileTypeTree_AfterCheck Tree Control
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event</param>
        private void outputFileTypeTree_AfterCheck(object sender, NodeEventArgs e)
        {
            // A repeated check on the current output type returns early, so the filters and
            // options are not rebuilt.
            if (selectedOutputType == e.TreeNode.Text)
            {
                return; // no need to process again
            }

            OutputFileType = e.TreeNode.Text;

            // Finds the filter in the extension XML whose Name equals selectedOutputType and
            // builds the save dialog filter from its extensions. With extensions prt and asm the
            // result is "Name|*.prt;*.asm", OutputExt becomes prt and AssemblyExt asm.
            XmlNodeList filters = FileDialogs.ExtXmlDocument.SelectNodes("ExtentionFilters/" + "Filter");
            for (int i = 0; i < filters.Count; i++)
            {
                XmlNode filterName = filters[i].SelectSingleNode("Name");
                XmlNode DocSubType = filters[i].SelectSingleNode("DOCSUBTYPE");

                if (selectedOutputType == filterName.InnerText)
                {
                    outputDocSubtype = DocSubType.InnerText;
                    XmlNodeList extensions = filters[i].SelectNodes("Extension");
                    DestFileExtFilter = null;
                    DestFileExtFilter = filterName.InnerText + "|";
                    for (int j = 0; j < extensions.Count; j++)
                    {
                        // With three or more extensions AssemblyExt ends with the last one,
                        // because each later extension overwrites it.
                        if (j == 0)
                            OutputExt = extensions[j].InnerText; // default extension is the first extension available in the filter
                        else
                            AssemblyExt = extensions[j].InnerText;

                        DestFileExtFilter += "*." + extensions[j].InnerText;
                        // The separator goes between extensions only, so the filter never ends
                        // with a semicolon.
                        if (j != extensions.Count - 1)
                            DestFileExtFilter += ";";

                    }

                    XmlNode filtype = filters[i].SelectSingleNode("FILETYPE");
                    // The output options panel is set up from the filter's FILETYPE before the
                    // saved options are read below.
                    InitializeOutputOptionGB(filtype.InnerText);
                    break;
                }
            }
            // These calls run even when no filter name matches, so the options are read with the
            // extension fields left as before.
            ReadOutputOption();
            SetSpecifiedOutputType();
        }

        /// <summary>
        /// foldersTreeView_AfterCheck Tree Control
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event</param>
        private void foldersTreeView_AfterCheck(object sender, NodeEventArgs e)
        {
            // Keeps parent and child check states consistent and passes each leaf's new state on
            // to the process list. Disabled nodes are ignored.
            UltraTreeNode node = e.TreeNode;
            if (node != null && node.Enabled)
            {
                if (node.HasVisibleNodes)
                {
                    // if root node is changed, change all the subnodes
                    foreach (UltraTreeNode subNode in node.Nodes)
                    {
                        // The handler is detached while the state is set in code, so the change
                        // does not re-enter this method for every child.
                        foldersTreeView.AfterCheck -= new AfterNodeChangedEventHandler(foldersTreeView_AfterCheck);
                        subNode.CheckedState = node.CheckedState;
                        // The process list is updated for each child, not for the parent, since
                        // only leaves stand for files.
                        ManupulateProcessItem(subNode, subNode.CheckedState);
                        foldersTreeView.AfterCheck += new AfterNodeChangedEventHandler(foldersTreeView_AfterCheck);
                    }
                }
                else
                {
                    UltraTreeNode parentNode = node.Parent;
                    // if only leaf node is changed, go for updating root node				
                    if (parentNode != null && parentNode.Enabled)
                    {
                        // Recomputes the parent from its children with the handler detached, so
                        // setting the parent does not push its state back down.
                        foldersTreeView.AfterCheck -= new AfterNodeChangedEventHandler(foldersTreeView_AfterCheck);
                        int count = parentNode.Nodes.Count;
                        int checkedcount = 0;
                        int uncheckedcount = 0;
                        foreach (UltraTreeNode subNode in parentNode.Nodes)
                        {
                            if (subNode.CheckedState == System.Windows.Forms.CheckState.Checked)
                            {
                                checkedcount++;
                            }
                            else if (subNode.CheckedState == System.Windows.Forms.CheckState.Unchecked)
                            {
                                uncheckedcount++;
                            }
                        }
                        // All checked gives Checked, all unchecked gives Unchecked, anything else
                        // Indeterminate; with three children, two checked and one unchecked, the
                        // parent becomes Indeterminate.
                        if (checkedcount == count)
                            parentNode.CheckedState = System.Windows.Forms.CheckState.Checked;
                        else if (uncheckedcount == count)
                            parentNode.CheckedState = System.Windows.Forms.CheckState.Unchecked;
                        else
                            parentNode.CheckedState = System.Windows.Forms.CheckState.Indeterminate;

                        foldersTreeView.AfterCheck += new AfterNodeChangedEventHandler(foldersTreeView_AfterCheck);
                    }

                    // The leaf is passed on even when it has no enabled parent.
                    ManupulateProcessItem(node, node.CheckedState);
                }
            }
        }

        private void foldersTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // The context menu is emptied on every mouse press, so a left click leaves it with no
            // items.
            contextMenu1.MenuItems.Clear();
            if (e.Button != MouseButtons.Right)
                return;
            if (foldersTreeView.Nodes.Count == 0)
            {
                return;
            }
            // A right click on empty space keeps the active node and passes null to
            // PopulateTreeViewContextMenu.
            UltraTreeNode selectedNode = foldersTreeView.GetNodeFromPoint(e.Location);
            if (selectedNode != null)
                foldersTreeView.ActiveNode = selectedNode;
            PopulateTreeViewContextMenu(selectedNode);
        }

        /// <summary>
        /// Acts on the context menu item by its caption; "Remove" deletes the node stored in the
        /// item's Tag, and any other caption does nothing.
        /// </summary>
        private void menuItem_Click(object sender, EventArgs e)
        {
            IGMenuItem menu = sender as IGMenuItem;
            string strText = menu.Text;
            switch (strText)
            {
                case "Remove":
                    if (menu.Tag is Infragistics.Win.UltraWinTree.UltraTreeNode)
                    {
                        Infragistics.Win.UltraWinTree.UltraTreeNode node = menu.Tag as Infragistics.Win.UltraWinTree.UltraTreeNode;
                        RemoveTreeNode(node);
                        break;
                    }
                    break;
                case "Clear All":
                    foldersTreeView.Nodes.Clear();
                    processListView.Items.Clear();
                    // Clearing everything resets the process list counter to 1 and runs the
                    // conflict prediction again on the now empty tree.
                    processListCount = 1;
                    PredictConflict();
                    if (FilesWithOutputPath_FromTxtFiles != null)
                    {
                        FilesWithOutputPath_FromTxtFiles.Clear();
                    }
                    break;
                default:
                    break;
            }
        }

        private void OnRemoveButtonClick(object sender, UIElementEventArgs e)
        {
            // The clicked element is mapped back to its tree cell, whose Tag holds the node to
            // remove; elements outside a cell are ignored.
            UltraTreeNodeCell cell = e.Element.GetContext(typeof(UltraTreeNodeCell)) as UltraTreeNodeCell;
            if (cell == null)
                return;
            if (cell.Tag is Infragistics.Win.UltraWinTree.UltraTreeNode)
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode node = cell.Tag as Infragistics.Win.UltraWinTree.UltraTreeNode;
                RemoveTreeNode(node);
            }

            if (foldersTreeView.Nodes.Count == 0)
                MakeWaitInfoLblVisible("Drop " + iputFileType + " here...");
        }

        /// <summary>
        /// Shows a formatted tooltip explaining a cell's conflict, chosen by the fore color of the
        /// active output column.
        /// </summary>
        private void OnConflictButtonClick(object sender, UIElementEventArgs e)
        {
            UltraTreeNodeCell cell = e.Element.GetContext(typeof(UltraTreeNodeCell)) as UltraTreeNodeCell;
            if (cell == null)
                return;
            if (cell.Tag is Infragistics.Win.UltraWinTree.UltraTreeNode)
            {
                UltraTreeNodeColumn column;
                // Option 0 means output goes to the source folder, which
                // outputFolderOption_ValueChanged shows in _colValue; otherwise the specified
                // folder column _colOutput holds the color.
                if (outputFolderOption.CheckedIndex == 0)
                {
                    column = _colValue;
                }
                else
                {
                    column = _colOutput;
                }
                Infragistics.Win.UltraWinTree.UltraTreeNode node = cell.Tag as Infragistics.Win.UltraWinTree.UltraTreeNode;
                if (node == null)
                    return;
                foldersTreeView.SelectedNodes.Clear();
                foldersTreeView.ActiveNode = node;
                System.Drawing.Color foreColor = node.Cells[column].Appearance.ForeColor;
                // Any tooltip already on screen is hidden before the new one is built.
                batchToolTipManager.HideToolTip();

                batchToolTipManager.DisplayStyle = ToolTipDisplayStyle.Office2007;

                // Encode the images
                string encodedImageRgb_warning = FormattedLinkEditor.EncodeImage(toolTipImageList.Images[0]);
                UltraToolTipInfo cellToolTip = new UltraToolTipInfo();
                cellToolTip.ToolTipTextStyle = Infragistics.Win.ToolTipTextStyle.Formatted;

                // {0} takes the conflict title and {1} its explanation; the warning icon is
                // embedded as encoded image data, so the tooltip needs no image file.
                string strToolTip = "<p style='color:Black; font-family:Tahoma; font-weight:bold; font-size:9pt;'>{0}<br/>" +
                                    "<img style='margin:auto 5px; float:Left;' data='" + encodedImageRgb_warning + "'/>" +
                                    "<span style='font-weight:normal; font-size:8pt;'>{1}.</span></p>";
                if (foreColor == existColor)
                {
                    strToolTip = String.Format(strToolTip, "File already exist:",
                        "A file with this name already exists in the output directory. Either change the output file name or" + "<br/>" +
                        "turn ON the 'Overwrite existing files' checkbox available under 'Select output folder'");
                }
                else if (foreColor == conflictColor)
                {
                    strToolTip = String.Format(strToolTip, "File conflict:",
                        "There is another input file, which generates the same output file." + "<br/>" +
                        "Either change the output file name or change the output directory for this file");
                }
                else if (foreColor == permissionColor)
                {
                    strToolTip = String.Format(strToolTip, "File write permission:",
                        "The output directory does not have write permission," + "<br/>" +
                        "Either change the access permissions or Please select any other output directory");
                }
                else if (foreColor == multilingualColor)
                {
                    strToolTip = String.Format(strToolTip, "Invalid File Path:",
                        "File name or file path contains invalid characters," + "<br/>" +
                        "Either change the file name or the output directory");
                }
                else if (foreColor == FolderExistColor)
                {
                    strToolTip = String.Format(strToolTip, "Folder does not Exists:",
                        "Folder does not exists in the specified output directory path," + "<br/>" +
                        "Change the output directory path");
                }

                cellToolTip.ToolTipTextFormatted = strToolTip;

                batchToolTipManager.SetUltraToolTip(foldersTreeView, cellToolTip);

                // The tooltip is placed at the clicked element's top-left corner, converted from
                // tree coordinates to screen coordinates.
                Point activeCellOrigin = new Point(e.Element.Rect.X, e.Element.Rect.Y);
                Point w2ndActiveCellOrigin = foldersTreeView.PointToScreen(activeCellOrigin);

                batchToolTipManager.ShowToolTip(foldersTreeView, false, w2ndActiveCellOrigin);

                UltraToolTipInfo tooltipInfo = batchToolTipManager.GetUltraToolTip(foldersTreeView);
            }
        }

        /// <summary>
        /// Centers the tab control horizontally and fits its height to the page. With a width of
        /// 1000 and a tab width of 600 the left edge is 500 - 300 = 200.
        /// </summary>
        private void Batch_Resize(object sender, EventArgs e)
        {
            // Anchoring is switched off while the control is moved so its anchors do not shift it
            // again during the change.
            this.batchTabControl.Anchor = AnchorStyles.None;
            int width = this.Width / 2;
            int tabWidth = this.batchTabControl.Width / 2;
            int left = width - tabWidth;
            // A tab control wider than the page is pinned to the left edge, and AutoScroll lets
            // the rest be reached.
            if (left < 0)
                left = 0;
            int top = 0;
            batchTabControl.Location = new Point(left, top);
            batchTabControl.Height = this.Height - 1;
            this.batchTabControl.Refresh();
            this.batchTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.AutoScroll = true;
        }

        /// <summary>
        /// Switches between writing output next to the source files and writing to a specified
        /// folder, showing the matching output path column.
        /// </summary>
        private void outputFolderOption_ValueChanged(object sender, EventArgs e)
        {
            switch (outputFolderOption.CheckedIndex)
            {
                case 0: //Source 
                    outputDirTextBox.Enabled = false;
                    _colOutput.Visible = false;
                    _colValue.Visible = true;
                    break;
                case 1: // Specified   
                    outputDirTextBox.Enabled = true;
                    _colValue.Visible = false;
                    _colOutput.Visible = true;
                    // Picking the specified option with no folder set opens the folder dialog; if
                    // it is cancelled, the folder stays empty.
                    if (outputDirTextBox.Text == string.Empty)
                    {
                        // prompt for output directory
                        if (outputDirBrowserDlg.ShowDialog() == DialogResult.OK)
                            SpecifiedOutputDirector = outputDirBrowserDlg.SelectedPath;
                    }
                    break;
            }
            // Runs for every option change, so the output settings follow the column now shown.
            SetSpecifiedOutputType();
        }
    }
    #endregion
}
