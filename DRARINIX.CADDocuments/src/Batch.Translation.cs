/*
 * Checks the checked rows of the output tree before a batch translation, then runs the translation
 * on a background thread and shows progress for each file in the list view. PredictConflict
 * gathers the checked rows and marks those that share an output path. It then colors each output
 * cell for a missing write permission, an existing file, a missing folder or a non-ASCII CATIA/CGR
 * path, totals these into conflictFilesCount, and allows or blocks the Next button. OnStartClick
 * saves the settings, picks quick view mode and calls ProcessBatchTranslation. That method either
 * starts a direct STEP export loop or logs each file to XML and queues part jobs ahead of assembly
 * jobs for the process manager's thread. The progress bar methods are called from those worker
 * threads and pass themselves to the UI thread through Invoke.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Threading;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win;
using DraveTia;
using DRARINIX.MelveTor;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CADDocuments
{
    public partial class Batch : DocumentBase, IDocument, ICCEProgressDialog, IUIElementCreationFilter
    {
        #region Private methods

        /// <summary>
        /// Recomputes every conflict marker from the current tree contents, so it can be called
        /// again after any edit to the rows or options. A first pass finds checked rows with the
        /// same output path. A second pass colors every row and counts the problems. The totals
        /// then decide whether the Next button, warning label and conflict column are shown.
        /// </summary>
        private void PredictConflict()
        {
            if (foldersTreeView.Nodes.Count > 0)
            {
                // Ends up holding the number of rows that share an output path with another
                // checked row, not the number of groups.
                int num = 0;
                int unhandledPermissionCount = 0;
                int numberOfExistingPath = 0;
                int multiLingualConflictCount = 0;
                int numberOfExistingFolders = 0;
                // The output column read depends on the first radio option: index 0 reads
                // _colValue, any other index reads _colOutput.
                var selectedOutputMode = outputFolderOption.CheckedIndex == 0 ? _colValue : _colOutput;
                List<UltraTreeNode> checkedNodes = new List<UltraTreeNode>();
                List<UltraTreeNode> conflictedNodes = new List<UltraTreeNode>();
                //Check only checkbox checked nodes for conflict
                int selectedFilescount = 0;
                // Top-level rows that have visible children are treated as groups, and only their
                // children are checked. Rows without visible children are checked themselves.
                foreach (var node in foldersTreeView.Nodes)
                {
                    if (node.HasVisibleNodes)
                    {
                        foreach (var item in node.Nodes)
                        {
                            var checkValue = ((UltraTreeNode)item).GetCellValue(_colName);
                            // A row counts as checked when its name cell reads "Checked", "true"
                            // in any case, or "1". The same test recurs throughout this file.
                            if (checkValue.ToString() == "Checked" || checkValue.ToString().ToLower() == "true" || checkValue.ToString() == "1")
                            {
                                checkedNodes.Add((UltraTreeNode)item);

                            }
                        }
                    }
                    else
                    {
                        var checkValue = node.GetCellValue(_colName);
                        if (checkValue.ToString() == "Checked" || checkValue.ToString().ToLower() == "true" || checkValue.ToString() == "1")
                        {
                            checkedNodes.Add(node);
                        }
                    }
                }
                // Taken before duplicates are removed from checkedNodes, so the status label
                // reports every checked row.
                selectedFilescount = checkedNodes.Count;
                for (int i = 0; i < checkedNodes.Count; i++)
                {
                    bool isDuplicated = false;
                    UltraTreeNode currentNode = checkedNodes[i];
                    string outputValue = ((UltraTreeNode)currentNode).GetCellValue(selectedOutputMode).ToString();
                    // Rows whose output is still the placeholder text take no part in duplicate
                    // detection.
                    if (outputValue == this.notYetString)
                    {
                        continue;
                    }
                    //Same output text in different rowArray
                    foreach (UltraTreeNode node in checkedNodes)
                    {
                        if (node != currentNode && ((UltraTreeNode)node).GetCellValue(selectedOutputMode).ToString() == outputValue)
                        {
                            if (!isDuplicated)
                            {
                                // The current row is added only once, before its first match. Each
                                // further match is added after it.
                                conflictedNodes.Add(currentNode);
                            }
                            isDuplicated = true;
                            conflictedNodes.Add(node);
                        }
                    }
                    if (isDuplicated)
                    {
                        // Removes the whole group from checkedNodes so its members are not
                        // compared again. Matches always sit after index i, because earlier rows
                        // would already have found them. Removing the current row shifts the next
                        // row into slot i, so i is decremented to revisit that slot. Nodes from
                        // earlier groups are already gone, and removing them again does nothing.
                        foreach (var node in conflictedNodes)
                        {
                            if (node == currentNode)
                            {
                                i--;
                            }
                            checkedNodes.Remove(node);
                        }
                    }
                }
                num = conflictedNodes.Count;

                // Second pass: rows found in the first pass only get the conflict color. Every
                // other row, checked or not, is tested on disk, but only checked rows add to a
                // counter. Unchecked rows are reset to the default color.
                foreach (UltraTreeNode node1 in foldersTreeView.Nodes)
                {
                    if (node1.HasVisibleNodes)
                    {
                        foreach (UltraTreeNode node in node1.Nodes)
                        {
                            if (conflictedNodes.Contains(node))
                            {
                                ((UltraTreeNode)node).Cells[selectedOutputMode].Appearance.ForeColor = conflictColor;
                            }
                            else
                            {
                                // For child rows the path comes from the cell's displayed text,
                                // not from its value.
                                string outputPath = (string)((UltraTreeNode)node).Cells[selectedOutputMode].Text;
                                string dirPath = System.IO.Path.GetDirectoryName(outputPath);
                                bool hasTargetDir = System.IO.Directory.Exists(dirPath);
                                bool useAssmPathFolder = false;

                                //If the output path doesn't contain folder, do a assumption based on assmebly folder name and file name
                                if (!hasTargetDir && string.Compare(((SubObjectBase)node1).Tag as string, "Assembly") == 0 && this.assmFolderChckBox.Checked)
                                {
                                    int dirPos = dirPath.LastIndexOf(Path.DirectorySeparatorChar);
                                    var assmDir = dirPath.Substring(0, dirPos);
                                    hasTargetDir = System.IO.Directory.Exists(assmDir);

                                    if (hasTargetDir)
                                    {
                                        var fileName = System.IO.Path.GetFileName(outputPath);
                                        outputPath = Path.Combine(assmDir, fileName);
                                        useAssmPathFolder = true;
                                    }
                                }

                                //Check permission error
                                if (hasTargetDir)
                                {
                                    // A missing write permission takes priority over an existing
                                    // file. Each row gets at most one of the permission,
                                    // existing-file or missing-folder colors.
                                    if (!HasWritePermission(outputPath, true))
                                    {
                                        var checkValue = ((UltraTreeNode)node).GetCellValue(_colName);
                                        if (checkValue.ToString() == "Checked" || checkValue.ToString().ToLower() == "true" || checkValue.ToString() == "1")
                                        {
                                            ((UltraTreeNode)node).Cells[selectedOutputMode].Appearance.ForeColor = permissionColor;
                                            unhandledPermissionCount++;
                                        }
                                        else
                                        {
                                            ((UltraTreeNode)node).Cells[selectedOutputMode].Appearance.ForeColor = defaultColor;
                                        }

                                    }
                                    else if (overwriteCheckBox.Checked == false && System.IO.File.Exists(outputPath) && !useAssmPathFolder)
                                    {
                                        var checkValue = ((UltraTreeNode)node).GetCellValue(_colName);
                                        if (checkValue.ToString() == "Checked" || checkValue.ToString().ToLower() == "true" || checkValue.ToString() == "1")
                                        {
                                            ((UltraTreeNode)node).Cells[selectedOutputMode].Appearance.ForeColor = existColor;
                                            numberOfExistingPath++;
                                        }
                                        else
                                        {
                                            ((UltraTreeNode)node).Cells[selectedOutputMode].Appearance.ForeColor = defaultColor;
                                        }

                                    }
                                    else
                                    {
                                        ((UltraTreeNode)node).Cells[selectedOutputMode].Appearance.ForeColor = defaultColor;
                                    }

                                }
                                else
                                {
                                    var checkValue = ((UltraTreeNode)node).GetCellValue(_colName);
                                    if (checkValue.ToString() == "Checked" || checkValue.ToString().ToLower() == "true" || checkValue.ToString() == "1")
                                    {
                                        ((UltraTreeNode)node).Cells[selectedOutputMode].Appearance.ForeColor = FolderExistColor;
                                        numberOfExistingFolders++;
                                    }
                                    else
                                    {
                                        ((UltraTreeNode)node).Cells[selectedOutputMode].Appearance.ForeColor = defaultColor;
                                    }
                                }

                                // Runs after the color above has been set, so a multilingual hit
                                // replaces it. A checked row can then add to both its earlier
                                // counter and the multilingual counter.
                                CheckForMultiLingualFiles(outputPath, node, ref multiLingualConflictCount, selectedOutputMode);
                            }
                        }

                        ((UltraTreeNode)node1).Cells[selectedOutputMode].Appearance.ForeColor = defaultColor;
                    }
                    else
                    {
                        // Same checks as for child rows, but applied to a top-level row without
                        // children, using its own Tag.
                        if (conflictedNodes.Contains(((UltraTreeNode)node1)))
                        {
                            ((UltraTreeNode)node1).Cells[selectedOutputMode].Appearance.ForeColor = conflictColor;
                        }
                        else
                        {
                            string outputPath = (string)((UltraTreeNode)node1).Cells[selectedOutputMode].Text;
                            string dirPath = System.IO.Path.GetDirectoryName(outputPath);
                            bool hasTargetDir = System.IO.Directory.Exists(dirPath);
                            bool useAssmPathFolder = false;

                            //If the output path doesn't contain folder, do a assumption based on assmebly folder name and file name
                            if (!hasTargetDir && string.Compare(((SubObjectBase)node1).Tag as string, "Assembly") == 0 && this.assmFolderChckBox.Checked)
                            {
                                int dirPos = dirPath.LastIndexOf(Path.DirectorySeparatorChar);
                                var assmDir = dirPath.Substring(0, dirPos);
                                hasTargetDir = System.IO.Directory.Exists(assmDir);

                                if (hasTargetDir)
                                {
                                    var fileName = System.IO.Path.GetFileName(outputPath);
                                    outputPath = Path.Combine(assmDir, fileName);
                                    useAssmPathFolder = true;
                                }
                            }

                            if (hasTargetDir)
                            {
                                //Check permission error
                                if (!HasWritePermission(outputPath, true))
                                {
                                    var checkValue = ((UltraTreeNode)node1).GetCellValue(_colName);
                                    if (checkValue.ToString() == "Checked" || checkValue.ToString().ToLower() == "true" || checkValue.ToString() == "1")
                                    {
                                        ((UltraTreeNode)node1).Cells[selectedOutputMode].Appearance.ForeColor = permissionColor;
                                        unhandledPermissionCount++;
                                    }
                                    else
                                    {
                                        ((UltraTreeNode)node1).Cells[selectedOutputMode].Appearance.ForeColor = defaultColor;
                                    }
                                }
                                else if (overwriteCheckBox.Checked == false && System.IO.File.Exists(outputPath) && !useAssmPathFolder)
                                {
                                    var checkValue = ((UltraTreeNode)node1).GetCellValue(_colName);
                                    if (checkValue.ToString() == "Checked" || checkValue.ToString().ToLower() == "true" || checkValue.ToString() == "1")
                                    {
                                        ((UltraTreeNode)node1).Cells[selectedOutputMode].Appearance.ForeColor = existColor;
                                        numberOfExistingPath++;
                                    }
                                    else
                                    {
                                        ((UltraTreeNode)node1).Cells[selectedOutputMode].Appearance.ForeColor = defaultColor;
                                    }

                                }
                                else
                                {
                                    ((UltraTreeNode)node1).Cells[selectedOutputMode].Appearance.ForeColor = defaultColor;
                                }
                            }
                            else
                            {
                                var checkValue = ((UltraTreeNode)node1).GetCellValue(_colName);
                                if (checkValue.ToString() == "Checked" || checkValue.ToString().ToLower() == "true" || checkValue.ToString() == "1")
                                {
                                    ((UltraTreeNode)node1).Cells[selectedOutputMode].Appearance.ForeColor = FolderExistColor;
                                    numberOfExistingFolders++;
                                }
                                else
                                {
                                    ((UltraTreeNode)node1).Cells[selectedOutputMode].Appearance.ForeColor = defaultColor;
                                }
                            }
                            // Runs only when the row is not a duplicate, exactly as for child
                            // rows.
                            CheckForMultiLingualFiles(outputPath, node1, ref multiLingualConflictCount, selectedOutputMode);

                        }
                    }
                }

                // Duplicate rows are halved because num counts rows, not groups. Two rows sharing
                // a path give 2 / 2 = 1, and three give 3 / 2 = 1 by integer division. This must
                // be set before ShowWarningMessage, which formats this value into the label.
                conflictFilesCount = num / 2 + unhandledPermissionCount + numberOfExistingPath + multiLingualConflictCount + numberOfExistingFolders;

                if (num == 0 && unhandledPermissionCount == 0 && numberOfExistingPath == 0 && multiLingualConflictCount == 0 && 
                    numberOfExistingFolders == 0)
                {
                    // Button and status label changes apply only while tab index 1 is selected.
                    // The warning label and conflict column are updated on any tab.
                    if (batchTabControl.SelectedTab.Index == 1)
                    {
                        nextBtn.Enabled = true;
                        ConflictButton.Visible = false;
                        ShowHideConflictFiles(false);
                    }
                    ShowWarningMessage(false);
                    _colConflict.Visible = false;
                    drarinixStatusLabel.Visible = true;
                    drarinixStatusLabel.Text = "Number of input files added: " + selectedFilescount;
                }
                else
                {
                    if (batchTabControl.SelectedTab.Index == 1)
                    {
                        nextBtn.Enabled = false;
                        ConflictButton.Text = "Show Conflict(s) only";
                        ConflictButton.Visible = true;
                        drarinixStatusLabel.Visible = false;
                    }
                    ShowWarningMessage(true);
                    _colConflict.Visible = true;
                }
            }
            else
            {
                // An empty tree disables Next and hides every conflict indicator and the status
                // text.
                nextBtn.Enabled = false;
                ShowWarningMessage(false);
                _colConflict.Visible = false;
                ConflictButton.Visible = false;
                drarinixStatusLabel.Visible = false;
                drarinixStatusLabel.Text = "";
            }
        }

        /// <summary>
        /// Marks a CATIA V5 or CGR output path that contains non-ASCII characters. Every other file
        /// type is left untouched. MultiLingualCount is passed by reference so the caller's running
        /// total grows. Only checked rows add to it.
        /// </summary>
        private void CheckForMultiLingualFiles(string outputPath, UltraTreeNode Node, ref int MultiLingualCount,UltraTreeNodeColumn nodeColumn)
        {
            FILEINFO OpenFileInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(outputPath, OpenFileInfo);
            if (OpenFileInfo.eFileType == "CATIAV5" || OpenFileInfo.eFileType == "CGR")
            {
                // Any character outside ASCII takes more than one UTF-8 byte, so the byte count
                // exceeds the character count. For example, "C:\é.CATPart" has 12 characters but
                // 13 bytes.
                if (System.Text.Encoding.UTF8.GetBytes(outputPath).Length != outputPath.Length)
                {
                    var checkValue = Node.GetCellValue(_colName);
                    if (checkValue.ToString() == "Checked" || checkValue.ToString().ToLower() == "true" || checkValue.ToString() == "1")
                    {
                        Node.Cells[nodeColumn].Appearance.ForeColor = multilingualColor;
                        MultiLingualCount++;
                    }
                    else
                    {
                        Node.Cells[nodeColumn].Appearance.ForeColor = defaultColor;
                    }

                }
            }
        }

        /// <summary>
        /// Shows or clears the conflict warning. The text is filled only on tab index 1, and only
        /// when showMessage is true. It uses the current conflictFilesCount, so callers set that
        /// count first.
        /// </summary>
        private void ShowWarningMessage(bool showMessage)
        {
            if (batchTabControl.SelectedTab.Index == 1)
            {
                warningLabel.Visible = showMessage;
                warningLabel.Text = string.Empty;
                warningLabel.Visible = showMessage;
                string _warningString = string.Empty;

                if (showMessage == true)
                {
                    // {0} is replaced by conflictFilesCount in the format call below. When
                    // showMessage is false the format string stays empty, so the label text is
                    // empty.
                    _warningString = "There are '{0}' conflict(s) to resolved. Click '?' button to read the conflict.";
                }

                warningLabel.Text = string.Format(_warningString, conflictFilesCount);


            }
            else
            {
                warningLabel.Visible = false;
                warningLabel.Text = string.Empty;
            }
        }

        /// <summary>
        /// Returns false without starting anything when no input option is selected. Otherwise it
        /// saves the UI values, resets the success counter, works out quick view mode and starts
        /// the translation. It returns true once the translation has been handed off, not when it
        /// finishes.
        /// </summary>
        private bool OnStartClick()
        {
            // Input types whose subtype is WIREFRAME_SHEET_SOLID skip the check that at least one
            // of the solid, sheet or wireframe boxes is ticked.
            if (subtype != CADDOCSUBTYPE.WIREFRAME_SHEET_SOLID)
            {
                //Atleast solid or sheet should be true to start the batch processing.
                if (!drarinixSolidCheckBox.Checked && !drarinixSheetCheckBox.Checked && !drarinixWireframeCheckBox.Checked)
                {
                    string msg = "Atleast one batch conversion input option should be selected to start batch processing.";
                    GeneralUI.ActivateErrorMsgWnd(null, "Batch Translation", "Options not selected", msg);

                    return false;
                }
            }

            //Store values from UI to system. 
            this.m_ProcessManager.m_Form = this;
            // Settings are written before translation, so the workers read the values chosen in
            // the UI.
            SaveValues();

            // Reset here because both translation paths only increment it.
            successCount = 0;

            FILEINFO inputFormat = FileDialogs.GetFileInfoFromFileType(selectedInputType);

            bool bQuickViewMode = false;

            bool bIsQuickView = FileDialogs.GetQuickViewMode(selectedInputType);

            // Quick view can be enabled only when the output subtype string is "3". Any positive
            // curve or surface tolerance turns it off. For example, a CurveTol of 0.1 forces false
            // even for wireframe input. Otherwise it turns on for WIREFRAME_SHEET_SOLID input or
            // when the input type reports quick view mode.
            if (outputDocSubtype == "3")
            {
                if (BatchSettings.m_BatchSettings.TessQuality.CurveTol > 0 || BatchSettings.m_BatchSettings.TessQuality.SurfaceTol > 0)
                {
                    bQuickViewMode = false;
                }
                else if (inputFormat.eCadDocSubType == CADDOCSUBTYPE.WIREFRAME_SHEET_SOLID)
                {
                    bQuickViewMode = true;
                }
                //For cartesian points and which dont have suffix
                else if (bIsQuickView)
                {
                    bQuickViewMode = true;
                }
            }


            ProcessBatchTranslation(bQuickViewMode);

            return true;
        }

        #endregion

        #region Functions for direct translation


        /// <summary>
        /// Saves the batch setting values.
        /// </summary>
        /// <returns>
        /// Always true.
        /// </returns>
        public bool SaveValues()
        {
            // The core count is copied into the general settings before the batch XML file is
            // written. It is copied only when multi-file processing is available.
            SaveBatchSettings();

            if (IsMultiFileProcessingAvailable())
            {
                GeneralSettings.CommonSettings.NoofCoresUsed = m_ProcessManager.MaximumThreadsAllowed;
            }
            BatchSettings.SaveBatchXmlFile();

            return true;
        }



        /// <summary>
        /// Each call creates a new interop manager that receives the application name, version and
        /// build date as a three-element array.
        /// </summary>
        private DraveTia.CInteropMgr CreateInteropMgrObject()
        {
            return new DraveTia.CInteropMgr(new string[] { MainApplication.GetApplicationName(),
                MainApplication.GetApplicationVersion(), MainApplication.GetApplicationBuildDate()});
        }


        /// <summary>
        /// Runs on the background thread started by ProcessBatchTranslation when a direct STEP
        /// export is needed. It exports each listed file in turn with the same interop manager.
        /// Each file's log is opened and closed, and its row is marked Success or Failed. It ends
        /// by calling TranslationCompleted and clearing the taskbar progress.
        /// </summary>
        private void ProcessV5STEPDirectTranslation()
        {
            TaskbarProgress.SetState(MdiParent.Handle, TaskbarProgress.TaskbarStates.Normal);

            FILEINFO inputFormat = FileDialogs.GetFileInfoFromFileType(selectedInputType);
            FILEINFO outputFormat = FileDialogs.GetFileInfoFromFileType(selectedOutputType);
            string outputFileName;

            CInteropMgr interopMgrObj = CreateInteropMgrObject();

            // Passed on every file with quick view off, so a direct export always uses these fixed
            // values.
            int partNumber = -1;
            bool bQuickViewMode = false;

            //Get Export DLL Name
            string exportDLL = CADDocumentBase.GetExportDll(inputFormat.eFileType, outputFormat.eFileType);

            LoadSettings loadSettings = LoadSettings.m_LoadSettings;

            // Facet loading is turned off in the shared load settings before any file is exported,
            // and it is left off afterwards.
            LoadSettings.m_LoadSettings.loadCADSettings.Facets = false;


            foreach (ListViewItem item in processListView.Items)
            {
                string fileName = item.Name;
                outputFileName = string.Empty;

                // List rows without an entry in fileSet are skipped before any progress bar or log
                // is created for them.
                if (!fileSet.TryGetValue(fileName, out outputFileName))
                {
                    continue;
                }

                string outputFilePath = System.IO.Path.GetDirectoryName(outputFileName);

                // The output folder is created ahead of the export, so the export and the log file
                // can write into it.
                if (!System.IO.Directory.Exists(outputFilePath))
                {
                    System.IO.Directory.CreateDirectory(outputFilePath);
                }

                FileItemNode treeNode = null;
                MelveTor.MelveTor ccObj = null;
                int createStatus = 0;
                bool logFileInitialized = true;
                bool isExportCompleted = false;


                interopMgrObj.SetQuickViewAndModelNumberInfo(bQuickViewMode, partNumber);
                CLogFile logFileObj = interopMgrObj.GetLogFileObject();
                // Called from this worker thread. AddProgressBar moves itself onto the UI thread.
                AddProgressBar(item);
                processItem = item;
                try
                {
                    // If the log cannot be opened, the status is set to failure and the loop moves
                    // on. Because this happens inside try, the finally block still marks the row
                    // as Failed. logFileInitialized stops the log from being closed without having
                    // been opened.
                    if (!interopMgrObj.InitLogFile(outputFileName))
                    {
                        logFileInitialized = false;
                        createStatus = -1;
                        continue;
                    }

                    logFileObj.SetIODetails(1, fileName, null);

                    // outputFileName is passed by reference, so the finally block logs and derives
                    // the status file from the name the export returns.
                    createStatus = interopMgrObj.ExportTo(fileName, exportDLL, this, ref outputFileName, (int)m_FileTypeEnum);
                    // The taskbar shows position, not successes. For example, the third of five
                    // rows sets it to 3 of 5.
                    int curFileIndex = item.Index + 1;
                    int totalFileCount = processListView.Items.Count;
                    TaskbarProgress.SetValue(MdiParent.Handle, curFileIndex, totalFileCount);

                    if (createStatus == 0)
                    {
                        isExportCompleted = true;
                    }
                    // Leaving through continue still runs the finally block, which writes the
                    // per-file log entry and the row status.
                    continue;
                }
                catch (Exception ex)
                {
                    createStatus = -1;
                }
                finally
                {
                    // A zero status counts as success and records the output path as the second
                    // I/O detail. Any other value, including the -1 set on an exception or a
                    // failed log, writes the failure text instead.
                    if (createStatus == 0)
                    {
                        isExportCompleted = true;
                        logFileObj.SetIODetails(2, outputFileName, null);


                    }
                    else
                    {
                        logFileObj.SetText("Failed to save output file", TEXT_ALIGNMENT.ALIGN_LEFT, false);
                    }

                    if (treeNode != null)
                    {
                        if (treeNode.GetNodeType() == UnifiedInterop.NODETYPE.FILENODE)
                        {
                            for (int i = 0; i < treeNode.Nodes.Count; i++)
                            {
                                DeleteTreeData(treeNode.Nodes[i] as DRARINIXTreeNode);
                            }


                        }
                        ITreeNodeInterface node = treeNode as ITreeNodeInterface;
                        if (node != null)
                        {
                            node.DeleteNodeData();
                        }

                        treeNode = null;
                    }
                    if (ccObj != null)
                    {
                        ccObj.ClearData();
                        ccObj = null;
                    }

                    // Only a log that opened successfully is closed.
                    if (logFileInitialized)
                    {
                        interopMgrObj.UnintLogFile();
                    }

                    // The status report sits next to the output with an .htm extension. For
                    // example, D:\out\a.stp gives D:\out\a.htm. A root folder such as D:\ already
                    // ends in a separator, so the name is appended directly.
                    string oFolderName = Path.GetDirectoryName(outputFileName);
                    string statusFilename = null;
                    if (oFolderName.EndsWith("\\"))
                    {
                        statusFilename = oFolderName + Path.GetFileNameWithoutExtension(outputFileName) + ".htm";
                    }
                    else
                    {
                        statusFilename = Path.Combine(oFolderName, Path.GetFileNameWithoutExtension(outputFileName) + ".htm");
                    }

                    if (isExportCompleted)
                    {
                        UpdateProgressBarInfo(item, System.Drawing.Color.Green, "Success", statusFilename);
                        successCount++;
                    }
                    else
                    {
                        UpdateProgressBarInfo(item, System.Drawing.Color.Tomato, "Failed", statusFilename);

                    }
                }
            } // End for all the nodes.

            // Called once, after all rows, whatever the success count.
            TranslationCompleted();
            TaskbarProgress.SetState(MdiParent.Handle, TaskbarProgress.TaskbarStates.NoProgress);
        }
        #endregion

        #region Functions for Batch translation
        /// <summary>
        /// Chooses between the direct STEP export loop and the process-manager path, and runs
        /// either one on m_BatchProcessingBackgroundThread. On the direct path it returns at once,
        /// without creating the XML log or filling the process queues. Any exception while building
        /// the queues shows an error window. The worker thread is started only if setup reaches its
        /// last step.
        /// </summary>
        private void ProcessBatchTranslation(bool bQuickViewMode)
        {
            if (IsDirectTransReqdToSTEP())
            {
                m_BatchProcessingBackgroundThread = new Thread(
                   new ThreadStart(ProcessV5STEPDirectTranslation));
                m_BatchProcessingBackgroundThread.Start();
                return;
            }
            try
            {
                //Init XML file.
                InitEsBatchLogXML();

                // The allowed thread count and the output format settings are set on the process
                // manager before its thread starts and reads them.
                SetMaximumThreadAllowedCount();

                m_ProcessManager.m_strEsOutputFileFormat = m_FileTypeEnum.ToString(); ;
                m_ProcessManager.m_iEsOutputFileVersion = selectedOutputVersion;
                m_ProcessManager.m_bIsQuickView = bQuickViewMode;
                string build = MainApplication.GetApplicationBuildDate();
                string appname = MainApplication.GetApplicationName();

                foreach (ListViewItem item in processListView.Items)
                {
                    string inputFileName = item.Name;
                    string outputFileName = string.Empty;

                    // The return value is ignored. A row missing from fileSet leaves
                    // outputFileName at the default for a string.
                    fileSet.TryGetValue(inputFileName, out outputFileName);

                    //Add node for each conversion in xml file.
                    XmlNode XMLPartsNode = m_ProcessManager.m_LogRootNode.SelectSingleNode("TranslationItems");
                    XmlNode XMLItemInfo = m_ProcessManager.m_LogFileDoc.CreateElement("ItemInfo");
                    XMLPartsNode.AppendChild(XMLItemInfo);
                    XmlNode XMLRoot = m_ProcessManager.m_LogFileDoc.CreateElement("InputFile");
                    string tempFileName2 = null;
                    // Apostrophes and ampersands are stripped from the input name stored in the
                    // log only. For example, "A&B's.stp" is logged as "ABs.stp". The processing
                    // job still receives the unchanged name.
                    if (inputFileName.Contains("'") || inputFileName.Contains("&"))
                    {
                        tempFileName2 = inputFileName.Replace("'", "");
                        tempFileName2 = tempFileName2.Replace("&", "");
                        XMLRoot.InnerText = tempFileName2;
                    }
                    else
                    {
                        XMLRoot.InnerText = inputFileName;
                    }
                    XMLItemInfo.AppendChild(XMLRoot);
                    XmlNode XMLItemfilepath = m_ProcessManager.m_LogFileDoc.CreateElement("OutputFile");
                    XMLItemfilepath.InnerText = outputFileName;
                    XMLItemInfo.AppendChild(XMLItemfilepath);

                    CADFileProcess processNode = new CADFileProcess(inputFileName, outputFileName, item, m_ProcessManager, build, appname);

                    //Check input type is IGES, STEP, Parasolid or Unigraphics
                    string inputType = m_InputFileType.ToLower();
                    // For IGES, STEP, Parasolid or Unigraphics input going to SolidWorks, CATIA V5
                    // or Unigraphics, the part-or-assembly choice comes from File_FileType_List. A
                    // true entry means assembly, and a missing entry defaults to false, which
                    // means part. All other combinations use IsAPartFile, and anything it rejects
                    // is queued as an assembly.
                    if (inputType == "iges" || inputType == "step" || inputType == "parasolid" || inputType == "unigraphics")
                    {
                        //Check output file type is SolidWorks or CATIA or NX type.
                        if (m_FileTypeEnum == OUTPUTFILETYPE.SOLIDWORKS || m_FileTypeEnum == OUTPUTFILETYPE.CATIAV5 || m_FileTypeEnum == OUTPUTFILETYPE.UNIGRAPHICS)
                        {
                            bool isAssmFile = false;
                            File_FileType_List.TryGetValue(inputFileName, out isAssmFile);
                            if (isAssmFile)
                                m_ProcessManager.m_AssemblyCADFileProcessList.Add(processNode);
                            else
                                m_ProcessManager.m_PartCADFileProcessList.Add(processNode);
                        }
                        else if (IsAPartFile(inputFileName) == true)
                        {
                            m_ProcessManager.m_PartCADFileProcessList.Add(processNode);
                        }
                        else
                        {
                            m_ProcessManager.m_AssemblyCADFileProcessList.Add(processNode);
                        }
                    }
                    else
                    {
                        if (IsAPartFile(inputFileName) == true)
                        {
                            m_ProcessManager.m_PartCADFileProcessList.Add(processNode);
                        }
                        else
                        {
                            m_ProcessManager.m_AssemblyCADFileProcessList.Add(processNode);
                        }
                    }
                }


                // Add part files into process queue.
                foreach (CADFileProcess processitem in m_ProcessManager.m_PartCADFileProcessList)
                {
                    m_ProcessManager.m_RemainingProcess.Add(processitem);
                }

                // Add Assembly Files into process queue.
                foreach (CADFileProcess processitem in m_ProcessManager.m_AssemblyCADFileProcessList)
                {
                    m_ProcessManager.m_RemainingProcess.Add(processitem);
                }

                // Started only after the queue is complete, so the process manager sees every job
                // when it starts.
                m_BatchProcessingBackgroundThread = new Thread(
                new ThreadStart(m_ProcessManager.StartBatchTranslation));
                m_BatchProcessingBackgroundThread.Start();
            }
            catch (Exception ex)
            {
                GeneralUI.ActivateErrorMsgWnd(null, "Batch Translation", "Unable to start batch translation", ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when the extension is a known part extension and the output type is
        /// one of the ten listed targets. For any other output type it returns false for every
        /// file, so the caller treats each file as an assembly.
        /// </summary>
        private bool IsAPartFile(string filename)
        {
            FILEINFO eFileInfo = new FILEINFO();

            FileDialogs.GetDoctypeFiletypeAndExtensions(filename, eFileInfo);

            string file_name = Path.GetFileName(filename);

            string ext = null;
            // For ProENGINEER files the extension runs from the first dot to the end, so version
            // suffixes are kept. For example, "bracket.prt.12" gives ".prt.12". That contains
            // ".prt", so it is a part for a listed target. Otherwise it falls through to the
            // switch, where ".prt.12" matches no case and returns false.
            if (eFileInfo.eFileType == "ProENGINEER")
            {
                int dotIndex = file_name.IndexOf(".");
                ext = file_name.Substring(dotIndex).ToLower();
                if (ext.Contains(".prt"))
                {
                    if (m_FileTypeEnum == OUTPUTFILETYPE.PARASOLIDBINARY || m_FileTypeEnum == OUTPUTFILETYPE.PARASOLIDTEXT ||
                        m_FileTypeEnum == OUTPUTFILETYPE.STLT || m_FileTypeEnum == OUTPUTFILETYPE.STLB || m_FileTypeEnum == OUTPUTFILETYPE.VDA
                        || m_FileTypeEnum == OUTPUTFILETYPE.STEP || m_FileTypeEnum == OUTPUTFILETYPE.IGES || m_FileTypeEnum == OUTPUTFILETYPE.SOLIDWORKS
                        || m_FileTypeEnum == OUTPUTFILETYPE.UNIGRAPHICS || m_FileTypeEnum == OUTPUTFILETYPE.CATIAV5)
                    {
                        return true;
                    }
                }
            }
            else
            {
                // Other types use only the last extension, lowercased. For example, "Body.CATPart"
                // gives ".catpart".
                ext = Path.GetExtension(filename).ToLower();
            }

            switch (ext)
            {
                case ".catpart":
                case ".xmt_bin":
                case ".xmt_txt":
                case ".par":
                case ".ipt":
                case ".igs":
                case ".stp":
                case ".x_b":
                case ".x_t":
                case ".prt":
                case ".iges":
                case ".step":
                case ".sldprt":
                    if (m_FileTypeEnum == OUTPUTFILETYPE.PARASOLIDBINARY || m_FileTypeEnum == OUTPUTFILETYPE.PARASOLIDTEXT ||
                        m_FileTypeEnum == OUTPUTFILETYPE.STLT || m_FileTypeEnum == OUTPUTFILETYPE.STLB || m_FileTypeEnum == OUTPUTFILETYPE.VDA
                        || m_FileTypeEnum == OUTPUTFILETYPE.STEP || m_FileTypeEnum == OUTPUTFILETYPE.IGES || m_FileTypeEnum == OUTPUTFILETYPE.SOLIDWORKS
                        || m_FileTypeEnum == OUTPUTFILETYPE.UNIGRAPHICS || m_FileTypeEnum == OUTPUTFILETYPE.CATIAV5)
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }
        #endregion

        #region UI Modification
        /// <summary>
        /// Clears every selection as soon as it is made, so rows in the progress list never stay
        /// highlighted.
        /// </summary>
        void processListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            e.Item.Selected = false;
        }
        #endregion

        #region EventHandler for Multithread download list view

        /// <summary>
        /// Can be called from any thread. Off the UI thread it calls itself again through a
        /// blocking Invoke. It attaches a new progress bar to the row's progress subitem, redraws
        /// that row and scrolls so two rows beyond it are visible. For example, row 3 in a list of
        /// 10 brings row 5 into view. Exceptions are caught and ignored so a UI failure does not
        /// stop the worker.
        /// </summary>
        public void AddProgressBar(ListViewItem Item)
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (processListView.InvokeRequired)
            {
                AddProgressBarDelegate CallBack = new AddProgressBarDelegate(AddProgressBar);
                processListView.Invoke(CallBack, Item);
            }
            else
            {
                try
                {
                    DRARINIXControlListViewSubItem subitem = (DRARINIXControlListViewSubItem)Item.SubItems[(int)(INDEX.PROGRESS)];
                    UltraProgressBar progressbar = GetIndividualProgressBar();
                    // Checked again after creating the bar, because the form may have been
                    // disposed in the meantime.
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    processListView.AddControlToSubItem(progressbar, subitem);
                    processListView.RedrawItems(Item.Index, Item.Index, false);
                    if ((Item.Index + 2) < processListView.Items.Count)
                    {
                        processListView.EnsureVisible(Item.Index + 2);
                    }
                }
                catch (Exception ex)
                {

                }
            }
        }


        /// <summary>
        /// Thread-safe like AddProgressBar. It sets the bar's maximum to totalValue and moves the
        /// value only when the whole-number percentage changes. For example, with a total of 1000,
        /// a bar at 10 (1%) ignores 15 (1%) and moves at 20 (2%). A zero total returns before any
        /// division, and values above the total are ignored.
        /// </summary>
        public void UpdateProgressBar(ListViewItem Item, int currentValue, int totalValue)
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (processListView.InvokeRequired)
            {
                UpdateProgressBarDelegate CallBack = new UpdateProgressBarDelegate(UpdateProgressBar);
                processListView.Invoke(CallBack, Item, currentValue, totalValue);
            }
            else
            {
                try
                {
                    UltraProgressBar progressbar = null;
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    DRARINIXControlListViewSubItem subitem = (DRARINIXControlListViewSubItem)Item.SubItems[(int)(INDEX.PROGRESS)];
                    if (subitem != null)
                    {
                        progressbar = subitem.GetControl as UltraProgressBar;
                    }
                    if (progressbar != null)
                    {
                        if (totalValue == 0)
                        {
                            return;
                        }
                        if (progressbar.Maximum != totalValue)
                        {
                            progressbar.Maximum = totalValue;
                        }
                        if (currentValue <= totalValue)
                        {
                            // The current value is also divided by the new total, after the
                            // maximum has been updated above.
                            int currentprogress = ((progressbar.Value * 100) / totalValue);
                            int newprogress = ((currentValue * 100) / totalValue);
                            if (currentprogress != newprogress)
                            {
                                progressbar.Value = currentValue;
                            }
                            progressbar.Refresh();
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }

        }

        /// <summary>
        /// Shows progress through a part as bodies and faces. Each body gets 10000 units of the
        /// bar. For example, with 4 bodies, body index 1 and face 50 of 200, the value is 10000 +
        /// 2500 = 12500 out of 40000. A zero body count returns at once. A zero face count moves
        /// the bar to the start of the current body.
        /// </summary>
        public void UpdatePartFileProgressBar(ListViewItem Item, int curBdyIndex, int totalBdyCnt, int curfaceIndex, int totalfaceCnt)
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (processListView.InvokeRequired)
            {
                UpdatePartFileProgressBarDelegate CallBack = new UpdatePartFileProgressBarDelegate(UpdatePartFileProgressBar);
                processListView.Invoke(CallBack, Item, curBdyIndex, totalBdyCnt, curfaceIndex, totalfaceCnt);
            }
            else
            {
                try
                {
                    UltraProgressBar progressbar = null;
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    DRARINIXControlListViewSubItem subitem = (DRARINIXControlListViewSubItem)Item.SubItems[(int)(INDEX.PROGRESS)];
                    if (subitem != null)
                    {
                        progressbar = subitem.GetControl as UltraProgressBar;
                    }
                    if (progressbar != null)
                    {
                        if (totalBdyCnt == 0)
                        {
                            return;
                        }
                        if (progressbar.Maximum != (totalBdyCnt * 10000))
                        {
                            progressbar.Maximum = totalBdyCnt * 10000;
                        }

                        if (totalfaceCnt == 0)
                        {
                            int currentprogress = progressbar.Value;
                            int newprogress = (curBdyIndex * 10000);
                            if (currentprogress != newprogress)
                            {
                                progressbar.Value = newprogress;
                            }
                        }
                        else if (curfaceIndex <= totalfaceCnt)
                        {
                            int currentprogress = progressbar.Value;
                            // Dividing the face fraction inside the body's 10000 units keeps the
                            // position whole-number and never beyond the body's end while
                            // curfaceIndex is no more than totalfaceCnt.
                            int newprogress = ((curBdyIndex * 10000) + ((curfaceIndex * 10000) / totalfaceCnt));
                            if (currentprogress != newprogress)
                            {
                                progressbar.Value = newprogress;
                            }
                        }
                        // Refreshed even when the face index exceeds the face count and the value
                        // is left unchanged.
                        progressbar.Refresh();
                    }
                }
                catch (Exception ex)
                {

                }
            }

        }


        #endregion


    }
}
