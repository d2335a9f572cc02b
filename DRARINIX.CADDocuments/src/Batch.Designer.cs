namespace DRARINIX.CADDocuments
{
    using DRARINIX.EnSuiteUIUtility;
    using DRARINIX.LorlaLio;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Collections.Generic;

    /// <summary>
    /// This class derived from the UserControl serves as the batch document in its drarinixMDI
    /// </summary>
    public partial class Batch : DRARINIX.EnSuiteUIUtility.DocumentBase , DRARINIX.EnSuiteUIUtility.IDocument , DRARINIX.EnSuiteUIUtility.ICCEProgressDialog , Infragistics.Win.IUIElementCreationFilter
    {
        #region events Handlers

        private void outputDirBtn_Click(object sender, EventArgs e)
        {
            outputFolderOption.ValueChanged -= new EventHandler(outputFolderOption_ValueChanged);

            // Set options to specified output folder option, then show the browse dialog and then let the user
            // choose the folder option as he wishes...
            outputFolderOption.CheckedIndex = 1;
            outputDirTextBox.Enabled = true;
            _colValue.Visible = false;
            _colOutput.Visible = true;
            outputFolderOption.ValueChanged += new EventHandler(outputFolderOption_ValueChanged);

            if (outputDirBrowserDlg.ShowDialog() == DialogResult.OK)
            {
                SpecifiedOutputDirector = outputDirBrowserDlg.SelectedPath;
            }
        }

        private void foldersTreeView_ColumnSetGenerated(object sender, Infragistics.Win.UltraWinTree.ColumnSetGeneratedEventArgs e)
        {
        }

        private void stateEditorButton_AfterCheckStateChanged(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
        }

        private void checkEditor_BeforeCheckStateChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Point clientPoint = foldersTreeView.PointToClient(Control.MousePosition);
            Infragistics.Win.UltraWinTree.UltraTreeNode node = this.foldersTreeView.GetNodeFromPoint(clientPoint);
            if (node == null)
                return;
            if(node.Cells[_colName].UIElement != null)
            {
                Rectangle elementRect = node.Cells[_colName].UIElement.Rect;                
                elementRect.X = node.Parent != null ? 50 : 30;
                if (elementRect.Contains(clientPoint))
                    e.Cancel = true;
            }
        }

        private void checkEditor_AfterCheckStateChanged(object sender, EventArgs e)
        {
            Infragistics.Win.CheckEditor checkEditor = sender as Infragistics.Win.CheckEditor;
            CheckState state = checkEditor.CheckState;
            Infragistics.Win.UltraWinTree.UltraTreeNode node = checkEditor.Tag as Infragistics.Win.UltraWinTree.UltraTreeNode;

            SetCheckState(node, state);
        }

        private void OnEditButtonClick(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNodeCell cell = e.Element.GetContext(typeof(Infragistics.Win.UltraWinTree.UltraTreeNodeCell)) 
                                                                    as Infragistics.Win.UltraWinTree.UltraTreeNodeCell;            
            if (cell == null)
                return;
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn column = (outputFolderOption.CheckedIndex == 0) ? _colValue : _colOutput;
            Infragistics.Win.UltraWinTree.UltraTreeNode node = cell.Tag as Infragistics.Win.UltraWinTree.UltraTreeNode;

            foldersTreeView.SelectedNodes.Clear();
            foldersTreeView.ActiveNode = node;
            // path will be either directory path or filepath
            string path = node.GetCellValue(column).ToString();
            if(path == notYetString)
                path = node.Key;
            if(System.IO.Path.GetExtension(path) == string.Empty)
            {
                /// Path is a directory
                System.Windows.Forms.FolderBrowserDialog folder = new System.Windows.Forms.FolderBrowserDialog();
                folder.Description = "Specify Output folder";
                folder.ShowNewFolderButton = false;
                if(folder.ShowDialog() == DialogResult.OK)
                {
                    string selectedPath = folder.SelectedPath;
                    if(!string.IsNullOrEmpty(selectedPath))
                    {
                        if(System.IO.Directory.Exists(selectedPath))
                        {
                            node.SetCellValue(column, selectedPath);
                            ChangeChildNodeDir(node, selectedPath);
                            PredictConflict();
                        }
                        else
                        {
                            string errorMsg = selectedPath + " is not a valid directory";
                            LorlaLio.GeneralUI.ActivateErrorMsgWnd(null, "Batch Translation", "Invalid directory", errorMsg);
                        }
                    }
                }
            }
            else
            {
                /// Path is a input file path, we shall put a file path
                /// Retrieve the current output path and keep in cwd for setting initial directory
                string currentPath = GetModifiedOutputPath(node.Key, path, node, false, true);

                SaveFileDialog saveFile = new SaveFileDialog();
                saveFile.Title = "Specify Output path";
                saveFile.RestoreDirectory = true;
                saveFile.Filter = DestFileExtFilter;
                string initialPath = Path.GetDirectoryName(currentPath);
                if (!Directory.Exists(initialPath))
                {
                    int indexPos = initialPath.LastIndexOf(Path.DirectorySeparatorChar);
                    saveFile.InitialDirectory = initialPath.Substring(0, indexPos);
                }
                else
                    saveFile.InitialDirectory = Path.GetDirectoryName(currentPath);

                saveFile.FileName = Path.GetFileName(currentPath);
                if (saveFile.ShowDialog() == DialogResult.OK)
                {
                    // If users selected the same output path, just return...
                    string outputPath = saveFile.FileName;
                    if (outputPath.ToLower() == currentPath.ToLower())
                        return;
                    outputPath = GetModifiedOutputPath(node.Key, outputPath, node, false, true);                                        
                    node.SetCellValue(column, outputPath);
                    PredictConflict();
                }
            }
        }

        private void OnNodeExpand(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            if (e.TreeNode.HasVisibleNodes)
            {
                int imageIndex = (e.TreeNode.Expanded) ? 2 : 1;                
                e.TreeNode.Cells[_colName].Appearance.Image = batchImageList.Images[imageIndex];
            }
        }

        private void drarinixFirstComboBox_ValueChanged(object sender, EventArgs e)
        {
            System.Collections.Generic.Dictionary<string , string> dctVersions = FileDialogs.GetFilterVersions(selectedOutputType);
            if(dctVersions != null && dctVersions.Count > 0)
            {
                string verstring = (sender as DRARINIXComboBox).SelectedItem.ToString();
                if(verstring != string.Empty)
                    selectedOutputVersion = Convert.ToInt16(dctVersions[verstring]);                
                dctVersions.Clear();
            }
            dctVersions = null;
        }

        private void folderTreeView_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            try
            {
                Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;
                Point point = new Point(e.Element.Rect.X, e.Element.Rect.Y);
                Infragistics.Win.UltraWinTree.UltraTreeNode node = tree.GetNodeFromPoint(point);
                if (node == null)
                {
                    batchToolTipManager.HideToolTip();                    
                    batchToolTipManager.SetUltraToolTip(tree, null);
                    return;
                }

                Infragistics.Win.UltraWinTree.UltraTreeNodeColumn column = (outputFolderOption.CheckedIndex == 0) ? _colValue : _colOutput;
                Color foreColor = node.Cells[column].Appearance.ForeColor;
                if (foreColor == defaultColor)
                {
                    batchToolTipManager.HideToolTip();
                    batchToolTipManager.SetUltraToolTip(tree, null);
                    return;
                }
                
                if (e.Element is Infragistics.Win.EditorWithTextUIElement)
                {
                    batchToolTipManager.HideToolTip();
                    batchToolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.BalloonTip;
                    string encodedimage = Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor.EncodeImage(toolTipImageList.Images[0]);

                    Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();

                    toolTipInfo.ToolTipTextStyle = Infragistics.Win.ToolTipTextStyle.Formatted;

                    string htmlText = @"<p style='color:Black; font-family:Tahoma; font-weight:bold; font-size:9pt;'>" +
                                      "{0}<br/>" +
                                      @"<img style='margin:auto 5px; float:Left;' data='" +
                                      encodedimage +
                                      @"'/>" +
                                      @"<span style='font-weight:normal; font-size:8pt;'>{1}.</span></p>";

                    if (foreColor == existColor)
                        htmlText = string.Format(htmlText, "File already exist:", 
                                                "A file with this name already exists in the output directory. Either change the output file name or" +
                                                "<br/>turn ON the 'Overwrite existing files' checkbox available under 'Select output folder'");
                    else if (foreColor == conflictColor)
                        htmlText = string.Format(htmlText, "File conflict:",
                                                "There is another input file, which generates the same output file." +
                                                "<br/>Either change the output file name or change the output directory for this file");
                    else if (foreColor == permissionColor)
                        htmlText = string.Format(htmlText, "File write permission:",
                                                 "The output directory does not have write permission," +
                                                 "<br/>Either change the access permissions or Please select any other output directory");
                    else if (foreColor == multilingualColor)
                        htmlText = string.Format(htmlText, "Invalid File Path:",
                                                 "File name or file path contains invalid characters," +
                                                 "<br/>Either change the file name or the output directory");
                    else if (foreColor == FolderExistColor)
                        htmlText = string.Format(htmlText, "Folder does not Exists:",
                                                 "Folder does not exists in the specified output directory path," +
                                                 "<br/>Change the output directory path");

                    toolTipInfo.ToolTipTextFormatted = htmlText;

                    batchToolTipManager.SetUltraToolTip(tree, toolTipInfo);
                    Point location = tree.PointToScreen(node.Cells[column].UIElement.ClipRect.Location);
                    batchToolTipManager.ShowToolTip(tree, false, new Point(location.X, location.Y + 18));
                    Infragistics.Win.UltraWinToolTip.UltraToolTipInfo info = batchToolTipManager.GetUltraToolTip(tree);
                }
            }
            catch
            {
            }
        }

        private void inputChangeBtn_Click(object sender, EventArgs e)
        {
            inputTabControl.PerformAction(Infragistics.Win.UltraWinTabControl.UltraTabControlAction.SelectNextTabInGroup);
        }

        private void outputChangeBtn_Click(object sender, EventArgs e)
        {
            outputTabControl.PerformAction(Infragistics.Win.UltraWinTabControl.UltraTabControlAction.SelectNextTabInGroup);
        }


        /// <summary>
        /// Align the picture box in center while resizing the panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inputPanel_Resize(object sender, EventArgs e)
        {
            int parentHeight = inputPanel.Height;
            int picX = iPanel.Location.X;
            int picY = (parentHeight / 2) - (iPanel.Height / 2);
            iPanel.Location = new Point(picX, picY);
        }

        private void outputPanel_Resize(object sender, EventArgs e)
        {
            int parentHeight = outputPanel.Height;
            int picX = oPanel.Location.X;
            int picY = (parentHeight / 2) - (oPanel.Height / 2);
            oPanel.Location = new Point(picX, picY);
        }

        private void iPanel_Resize(object sender, EventArgs e)
        {
            int parentWidth = iPanel.Width / 2;
            int buttonWidth = inputChangeBtn.Width / 2;
            int picX = parentWidth - buttonWidth;
            int picY = inputChangeBtn.Location.Y;
            inputChangeBtn.Location = new Point(picX, picY);
        }

        private void oPanel_Resize(object sender, EventArgs e)
        {
            int parentWidth = oPanel.Width / 2;
            int buttonWidth = outputChangeBtn.Width / 2;
            int picX = parentWidth - buttonWidth;
            int picY = outputChangeBtn.Location.Y;
            outputChangeBtn.Location = new Point(picX, picY);
        }

        private void overwriteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredictConflict();
            ShowHideConflictFiles(false);
        }

        private void assmFolderChckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetSpecifiedOutputType();
        }

        private void UseExistingCompFilesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            BatchSettings.m_BatchSettings.b_UseExistingCompFiles = UseExistingCompFilesCheckBox.Checked ? true : false;
        }

        #endregion

        #region Drag-Drop Events

        private void Batch_DragEnter(object sender, DragEventArgs e)
        {
            if(this.CanFocus == false)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            if(e.Data.GetDataPresent(DataFormats.FileDrop , false))
            {
                e.Effect = DragDropEffects.All;
            }
        }

        private void Batch_DragDrop(object sender, DragEventArgs e)
        {
            try
            {                                    
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files.Length == 0)
                    return;
                else if(files.Length > 0)
                {
                    List<string> filesList = new List<string>();
                    List<string> foldersList = new List<string>();
                    List<string> textFiles = new List<string>();
                    for(int i = 0 ; i < files.Length ; i++)
                    {
                        if(Directory.Exists(files[i]))
                            foldersList.Add(files[i]);
                        else if (String.Compare(Path.GetExtension(files[i]), ".txt", true) == 0)
                        {
                            textFiles.Add(files[i]);
                        }
                        else
                        {
                            FILEINFO fileInfo = FileDialogs.GetFileInfoFromFileType(selectedInputType);                            
                            if (IsFileValidForInput(files[i], fileInfo.eFileType))
                                filesList.Add(files[i]);                            
                        }                        
                    }

                    if(filesList.Count > 0)
                        AddFiles(filesList.ToArray());
                    if (foldersList.Count > 0)
                    {
                        for (int i = 0; i < foldersList.Count; i++)
                            AddFolder(foldersList[i]);
                    }
                    if (textFiles.Count > 0)
                        AddTextFiles(textFiles.ToArray());

                }
                if (foldersTreeView.Nodes.Count == 0)
                {                    
                    MakeWaitInfoLblVisible("Drop " + iputFileType + " here...");
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MakefoldersTreeViewVisible();
                LorlaLio.GeneralUI.ActivateErrorMsgWnd(MdiParent, MainApplication.GetApplicationName(), "Unable to add dropped item(s)", ex.Message);
            }
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Sets up the columns of the folder tree view
        /// </summary>
        private void InitializeFoldersTree()
        {
            foldersTreeView.CreationFilter = this;
            foldersTreeView.Override.CellClickAction = Infragistics.Win.UltraWinTree.CellClickAction.ActivateCell;
            foldersTreeView.Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            foldersTreeView.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet rootColumnSet = foldersTreeView.ColumnSettings.RootColumnSet;

            _colName = rootColumnSet.Columns.Add("Input Files");
            _colName.DataType = typeof(object);
            _colName.LayoutInfo.PreferredLabelSize = new Size(280, 0);
            _colName.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            _colName.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;

            _colValue = rootColumnSet.Columns.Add("Output Path1");
            _colValue.Text = "Output Path";
            _colValue.DataType = typeof(string);
            _colValue.LayoutInfo.PreferredLabelSize = new Size(foldersTreeView.Width / 2, 0);
            _colValue.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;

            _colOutput = rootColumnSet.Columns.Add("Output Path2");
            _colOutput.Text = "Specified Output Path";
            _colOutput.DataType = typeof(string);
            _colOutput.LayoutInfo.PreferredLabelSize = new Size(foldersTreeView.Width / 2, 0);
            _colOutput.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            _colOutput.Visible = false;

            _colConflict = rootColumnSet.Columns.Add("Conflict");
            _colConflict.Text = " ";
            _colConflict.DataType = typeof(object);
            _colConflict.LayoutInfo.PreferredLabelSize = new Size(20, 0);
            _colConflict.LayoutInfo.PreferredCellSize = new Size(20, 0);
            _colConflict.LayoutInfo.MinimumLabelSize = new Size(20, 0);
            _colConflict.LayoutInfo.MinimumCellSize = new Size(20, 0);
            _colConflict.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            _colConflict.LayoutInfo.AllowCellSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
            _colConflict.LayoutInfo.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
            _colConflict.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;

            _colEdit = rootColumnSet.Columns.Add("Edit");
            _colEdit.Text = " ";
            _colEdit.DataType = typeof(object);
            _colEdit.LayoutInfo.PreferredLabelSize = new Size(20, 0);
            _colEdit.LayoutInfo.PreferredCellSize = new Size(20, 0);
            _colEdit.LayoutInfo.MinimumLabelSize = new Size(20, 0);
            _colEdit.LayoutInfo.MinimumCellSize = new Size(20, 0);
            _colEdit.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            _colEdit.LayoutInfo.AllowCellSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
            _colEdit.LayoutInfo.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
            _colEdit.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;

            _colRemove = rootColumnSet.Columns.Add("Remove");
            _colRemove.Text = " ";
            _colRemove.DataType = typeof(object);
            _colRemove.LayoutInfo.PreferredLabelSize = new Size(21, 0);
            _colRemove.LayoutInfo.PreferredCellSize = new Size(21, 0);
            _colRemove.LayoutInfo.MinimumLabelSize = new Size(21, 0);
            _colRemove.LayoutInfo.MinimumCellSize = new Size(21, 0);
            _colRemove.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            _colRemove.LayoutInfo.AllowCellSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
            _colRemove.LayoutInfo.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
            _colRemove.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
        }

        /// <summary>
        /// Button click handler to input files.
        /// Shows up the file dialog and adds the file to the
        /// folder tree view
        /// </summary>        
        private void AddInputFile()
        {
            string title = "Browse for Input file(s)";
            string[] files = InputFile(title, SourceFileExtFilter);
            if (files == null || files.Length == 0)
                return;
            AddFiles(files);
        }

        private void AddFiles(string[] files)
        {
            MakeWaitInfoLblVisible("Adding files, Please wait...");
            Cursor prevCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            AddFileToList(files);
            this.Cursor = prevCursor;
            MakefoldersTreeViewVisible();
        }

        private void AddFolder(string key)
        {
            MakeWaitInfoLblVisible("Adding files, Please wait...");
            Cursor prevCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            AddInputFolder(key);
            MakefoldersTreeViewVisible();
            foldersTreeView.Focus();
            this.Cursor = prevCursor;
        }

        private void AddTextFiles(string[] Textfiles)
        {
            List<string> filespath = ReadInputFilesInTextfiles(Textfiles);
            if (filespath.Count == 0)
            {
                string header = MainApplication.GetApplicationName();
                string msgstring = "There are no " + iputFileType + " available in the selected text file(s).";
                LorlaLio.GeneralUI.ActivateErrorMsgWnd(MdiParent, header, "File(s) for input not found", msgstring);
                MakefoldersTreeViewVisible();
                return;
            }

            Cursor prevCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            MakeWaitInfoLblVisible("Adding files, Please wait...");
            string[] files = new string[filespath.Count];
            filespath.CopyTo(files, 0);
            AddFileToList(files);
            MakefoldersTreeViewVisible();
            this.Cursor = prevCursor;
        }

        private void MakeWaitInfoLblVisible(string message)
        {
            drarinixWaitInfoLbl.Text = message;
            foldersTreeView.Visible = false;
            drarinixWaitInfoLbl.Visible = true;            
            drarinixWaitInfoLbl.Refresh();
        }

        private void MakefoldersTreeViewVisible()
        {
            drarinixWaitInfoLbl.Visible = false;
            foldersTreeView.Visible = true;            
        }

        private void AddInputFolder(string key)
        {
            if (key == null)
                return;
            Infragistics.Win.UltraWinTree.UltraTreeNode node = null;

            /// If the folder is already been dropped back again...
            node = foldersTreeView.GetNodeByKey(key);
            if (node != null)
            {
                node.Expanded = true;
                List<string> childFiles = new List<string>();
                for (int i = 0; i < InputExt.Count; i++)
                {
                    if (InputExt[i] != null)
                    {
                        string[] files = Directory.GetFiles(key, InputExt[i]);
                        childFiles.AddRange(files);
                    }
                }
                if (childFiles.Count > 0)
                {
                    // If New parasolid session is not started, then start it so that the node
                    // can be checked for Iso/non-iso status...
                    bool newsession = IsNewParasolidSessionStarted();
                    List<string> fileNodes = GetFileNodes(childFiles, node);
                    if (node.HasVisibleNodes)
                    {
                        foreach (string filepath in fileNodes)
                        {
                            AddProcessItem(filepath);
                        }
                    }
                    else
                        foldersTreeView.Nodes.Remove(node);

                    if (fileNodes.Count > 0)
                    {
                        Infragistics.Win.UltraWinTree.UltraTreeNode activeNode = foldersTreeView.GetNodeByKey(fileNodes[fileNodes.Count - 1]);
                        if (activeNode != null)
                            SetCheckState(activeNode, CheckState.Checked);
                    }

                    if (newsession)
                        Drivers.ParasolidKernel.StopSession();
                }
                else
                {
                    MessageBox.Show(string.Format("There are no {0} available in the specified folder", iputFileType));
                    RemoveTreeNode(node);
                }

            }
            else
            {
                string folderName = new DirectoryInfo(key).Name;
                node = new Infragistics.Win.UltraWinTree.UltraTreeNode(key, folderName);
                node.CheckedState = CheckState.Checked;
                node.Override.NodeAppearance.Image = batchImageList.Images[1];
                node.Override.ExpandedNodeAppearance.Image = batchImageList.Images[2];
                node.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Always;
                List<string> childFiles = new List<string>();
                for (int i = 0; i < InputExt.Count; i++)
                {
                    if (InputExt[i] != null)
                    {
                        string[] files = Directory.GetFiles(key, InputExt[i]);
                        childFiles.AddRange(files);
                    }
                }

                if (childFiles.Count > 0)
                {
                    foldersTreeView.Nodes.Add(node);
                    SetCheckEditor(node, folderName, 1);
                    SetTextEditorWithEditorButton1(node, key, true);
                    SetTextEditorWithEditorButton2(node, specifiedOutputDirector, true);
                    bool newsession = IsNewParasolidSessionStarted();
                    GetFileNodes(childFiles, node);

                    if (node.HasVisibleNodes == false)
                        foldersTreeView.Nodes.Remove(node);

                    if (newsession)
                        Drivers.ParasolidKernel.StopSession();
                }
                else
                {
                    MessageBox.Show(string.Format("There are no {0} available in the specified folder", iputFileType));
                }
            }
            PredictConflict();
        }

        private void AddFileToList(string[] files)
        {
            if (files == null)
                return;
            bool newsession = IsNewParasolidSessionStarted();
            
            foreach (string path in files)
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode node = foldersTreeView.GetNodeByKey(path);
                if (node != null)
                {
                    node.Selected = true;
                    continue;
                }

                string fileName = Path.GetFileName(path);

                Infragistics.Win.UltraWinTree.UltraTreeNode mynode = new Infragistics.Win.UltraWinTree.UltraTreeNode(path, fileName);
                mynode.CheckedState = CheckState.Checked;
                mynode.Override.NodeAppearance.Image = batchImageList.Images[0];
                foldersTreeView.Nodes.Add(mynode);
                SetCheckEditor(mynode, fileName, 0);
                SetTextEditorWithEditorButton1(mynode, path, false);
                SetTextEditorWithEditorButton2(mynode, specifiedOutputDirector, false);
            }
            if (newsession)
                Drivers.ParasolidKernel.StopSession();
            
            PredictConflict();
            foldersTreeView.Focus();
        }

        private List<string> GetFileNodes(List<string> filesList, Infragistics.Win.UltraWinTree.UltraTreeNode parentNode)
        {
            List<string> addedNodes = new List<string>();
            foreach (string path in filesList)
            {
                try
                {
                    if (foldersTreeView.GetNodeByKey(path) != null)
                        continue;

                    string fileName = Path.GetFileName(path);
                    Infragistics.Win.UltraWinTree.UltraTreeNode mynode = new Infragistics.Win.UltraWinTree.UltraTreeNode(path, fileName);
                    mynode.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
                    mynode.Override.NodeAppearance.Image = batchImageList.Images[0];
                    mynode.CheckedState = CheckState.Checked;
                    if ((File.GetAttributes(path) & FileAttributes.Hidden) == FileAttributes.Hidden)
                        mynode.Enabled = false;
                    parentNode.Nodes.Add(mynode);
                    addedNodes.Add(path);
                    SetCheckEditor(mynode, fileName, 0);
                    SetTextEditorWithEditorButton1(mynode, path, false);
                    SetTextEditorWithEditorButton2(mynode, specifiedOutputDirector, false);

                }
                catch
                {
                    return addedNodes;
                }
            }
            return addedNodes;
        }

        private void SetCheckEditor(Infragistics.Win.UltraWinTree.UltraTreeNode node, string nodeText, int imageIndex)
        {
            Infragistics.Win.CheckEditor checkEditor = new Infragistics.Win.CheckEditor();
            checkEditor.Text = nodeText;
            checkEditor.Tag = node;
            checkEditor.BeforeCheckStateChanged += new Infragistics.Win.ToggleEditorBase.BeforeCheckStateChangedHandler(checkEditor_BeforeCheckStateChanged);
            checkEditor.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(checkEditor_AfterCheckStateChanged);
            node.Cells[_colName].Editor = checkEditor;
            node.Cells[_colName].Editor.DataFilter = new CheckEditorDataFilter();
            node.Cells[_colName].Appearance.Image = batchImageList.Images[imageIndex];
            node.SetCellValue(_colName, CheckState.Checked);
        }

        #endregion
    }
}
