/*
 * Fills the batch form's input and output file-type trees from the extension filter XML, and fills
 * the folder tree's value and output cells with per-file output paths. It keeps a process list
 * view in step with which tree nodes are checked. Check changes go through SetCheckState, which
 * sets the folder node's tri-state check, reruns conflict prediction and adds or removes list rows
 * keyed by file path. Rows are numbered from processListCount, which ClearProcessItems resets to
 * 1. During a run, a progress bar sits in a row's fourth sub item, is advanced by SetProcess and
 * is replaced by Success or Failed text in SetProcessStatus.
 */
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DRARINIX.CADDocuments
{
    public partial class Batch : DocumentBase, IDocument, ICCEProgressDialog, IUIElementCreationFilter
    {
        /// <summary>
        /// Fills the value column for a node. If FilesWithOutputPath_FromTxtFiles has an entry for
        /// the node key, the candidate output path is that folder plus the file name of nodeText;
        /// otherwise it is nodeText itself. Tagging the cell with the node lets cell handlers get
        /// back to the tree node.
        /// </summary>
        private void SetTextEditorWithEditorButton1(UltraTreeNode node, string nodeText, bool isDirectory)
        {
            string FilesWithOutputPath = string.Empty;
            if (this.FilesWithOutputPath_FromTxtFiles != null && FilesWithOutputPath_FromTxtFiles.Count > 0)
            {
                // A missing key leaves the path null or empty, and the check below treats that the
                // same as having no entry.
                this.FilesWithOutputPath_FromTxtFiles.TryGetValue(node.Key, out FilesWithOutputPath);
            }
            if (!String.IsNullOrEmpty(FilesWithOutputPath))
            {
                // For example, entry "D:\Out" and nodeText "C:\In\a.dwg" give "D:\Out\a.dwg".
                string FileName = Path.GetFileName(nodeText);
                FilesWithOutputPath = Path.Combine(FilesWithOutputPath, FileName);
            }
            else
            {
                FilesWithOutputPath = nodeText;
            }

            // Directory nodes keep their own text. For files, the cell shows whatever
            // GetModifiedOutputPath returns for the text and the candidate path.
            if (!isDirectory)
            {
                nodeText = GetModifiedOutputPath(nodeText, FilesWithOutputPath, node, true, false);
            }

            node.Cells[_colValue].Tag = node;
            node.Cells[_colValue].AllowEdit = AllowCellEdit.Full;
            node.Cells[_colValue].Value = nodeText;
        }

        /// <summary>
        /// Fills the output column for a node. A cell still holding notYetString keeps it.
        /// Otherwise the base folder is the entry in FilesWithOutputPath_FromTxtFiles, or else
        /// nodeText, and the file name of the node key is joined to it. The result then passes
        /// through GetModifiedOutputPath, except for root directory nodes.
        /// </summary>
        private void SetTextEditorWithEditorButton2(UltraTreeNode node, string nodeText, bool isDirectory)
        {
            UltraTreeNode parentNode = node.Parent;
            string outputText = nodeText;

            //If cell value already contains a value, dont override it
            if (outputText != notYetString)
            {
                //If node is not root node, append the folder name to the text
                if (parentNode != null)
                {
                    string nodeTextFileName = System.IO.Path.GetFileName(node.Key);
                    string FilesWithOutputPath = string.Empty;
                    if (this.FilesWithOutputPath_FromTxtFiles != null && FilesWithOutputPath_FromTxtFiles.Count > 0)
                    {
                        this.FilesWithOutputPath_FromTxtFiles.TryGetValue(node.Key, out FilesWithOutputPath);
                    }
                    if (!String.IsNullOrEmpty(FilesWithOutputPath))
                    {
                        outputText = FilesWithOutputPath;
                    }
                    // Example: nodeText "D:\Out", key "C:\In\a.dwg" and no entry give
                    // "D:\Out\a.dwg"; with an entry "E:\X" the result is "E:\X\a.dwg".
                    outputText = System.IO.Path.Combine(outputText, nodeTextFileName);

                    outputText = GetModifiedOutputPath(node.Key, outputText, node, true, false);
                }
                else
                {
                    // Root node - when in multidoc mode
                    string nodeTextFileName = System.IO.Path.GetFileName(node.Key);
                    string FilesWithOutputPath = string.Empty;
                    if (this.FilesWithOutputPath_FromTxtFiles != null && FilesWithOutputPath_FromTxtFiles.Count > 0)
                    {
                        this.FilesWithOutputPath_FromTxtFiles.TryGetValue(node.Key, out FilesWithOutputPath);
                    }
                    if (!String.IsNullOrEmpty(FilesWithOutputPath))
                    {
                        outputText = FilesWithOutputPath;
                    }
                    outputText = System.IO.Path.Combine(outputText, nodeTextFileName);

                    // A root node that is a directory keeps the joined path as is; only file roots
                    // are passed to GetModifiedOutputPath.
                    if (!isDirectory)
                    {
                        outputText = GetModifiedOutputPath(node.Key, outputText, node, true, false);
                    }
                }
            }

            //writing to choose output dir column
            node.Cells[_colOutput].Appearance.ForeColor = defaultColor;

            node.Cells[_colOutput].Tag = node;
            node.Cells[_colOutput].AllowEdit = AllowCellEdit.Full;
            // The color is reset before the value is written, so a cell recolored earlier shows in
            // the default color again.
            node.Cells[_colOutput].Value = outputText;

            // Tag the conflict, edit and remove columns
            node.Cells[_colConflict].Tag = node;
            node.Cells[_colEdit].Tag = node;
            node.Cells[_colRemove].Tag = node;
        }

        #region Input Types

        /// <summary>
        /// Lets the user pick an existing folder. It returns null both on cancel and when the
        /// chosen path does not exist, and shows an error only in the second case, so callers must
        /// handle null.
        /// </summary>
        private string InputFolder()
        {
            FolderBrowserDialog inputDialog = new FolderBrowserDialog();
            inputDialog.Description = "Choose Input folder";
            inputDialog.ShowNewFolderButton = false;
            if (inputDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String selPath = inputDialog.SelectedPath;
                if (!String.IsNullOrEmpty(selPath))
                {
                    if (Directory.Exists(selPath))
                    {
                        return selPath;
                    }
                    else
                    {
                        string msg = selPath + " is not a valid directory";
                        GeneralUI.ActivateErrorMsgWnd(null, "Batch Translation", "Invalid directory", msg);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns every selected file name, or null if the dialog is cancelled. CheckFileExists
        /// makes the dialog accept only files that exist when they are chosen.
        /// </summary>
        private string[] InputFile(string Title, string filter)
        {
            OpenFileDialog ofDialog = new OpenFileDialog();
            string[] file = null;
            ofDialog.Title = Title;
            ofDialog.RestoreDirectory = true;
            ofDialog.Multiselect = true;
            ofDialog.Filter = filter;
            ofDialog.CheckFileExists = true;
            if (ofDialog.ShowDialog() == DialogResult.OK)
            {
                file = ofDialog.FileNames;
            }

            return file;
        }

        //Method to create Input File Type Tree
        private void PopulateInputFileTypeList()
        {
            //Nodelist for Element 'Filter'
            XmlNodeList FilterElements = FileDialogs.ExtXmlDocument.SelectNodes("ExtentionFilters/Filter");

            // One node is added per filter whose FILETYPE exists and is not PDF, whose DOCSUBTYPE
            // exists and is neither 0 nor 1, and whose MODE is not WRITE. A filter that passes the
            // first three tests must have a MODE element, because it is read without a null test.
            for (int i = 0; i < FilterElements.Count; i++)
            {
                XmlNode FilterNameElement = FilterElements[i].SelectSingleNode("Name");
                XmlNode FilterDOCTYPEElement = FilterElements[i].SelectSingleNode("DOCTYPE");
                XmlNode FilterMODEElement = FilterElements[i].SelectSingleNode("MODE");
                XmlNode FilterFILETYPEElement = FilterElements[i].SelectSingleNode("FILETYPE");
                // Needed so we can use log files from converters which return a DOCSUBTYPE of 0
                XmlNode DOCSUBTYPEElement = FilterElements[i].SelectSingleNode("DOCSUBTYPE");

                //We dont want to convert pdf
                if ((FilterFILETYPEElement != null && FilterFILETYPEElement.InnerText != "PDF" && DOCSUBTYPEElement != null)
                    && (DOCSUBTYPEElement.InnerText != "1" && DOCSUBTYPEElement.InnerText != "0" && FilterMODEElement.InnerText != "WRITE"))
                {
                    string name = FilterNameElement.InnerText;
                    // The filter name serves as both key and text, and PopulateOutputFileTypeList
                    // later finds the filter by comparing its Name against this string.
                    UltraTreeNode node = new UltraTreeNode(name, name);
                    inputFileTypeTree.Nodes.Add(node);
                }
            }
        }

        #endregion

        #region Output Types

        //Method to create output file type tree
        private void PopulateOutputFileTypeList(string inputType, bool checkDefault)
        {
            // Rebuilds the output tree from the first filter whose Name equals inputType; the
            // break below stops at that match. It also rebuilds SourceFileExtFilter and InputExt
            // from that filter's extensions, stores its subtype, and lists every export format
            // that FileDialogs supports for that DOCTYPE and subtype.
            outputFileTypeTree.Nodes.Clear();

            //Nodelist for Element 'Filter'
            XmlNodeList FilterElements = FileDialogs.ExtXmlDocument.SelectNodes("ExtentionFilters/Filter");

            XmlNode FilterFILETYPEElement = null;

            for (int i = 0; i < FilterElements.Count; i++)
            {
                XmlNode FilterNameElement = FilterElements[i].SelectSingleNode("Name");
                XmlNode FilterDOCTYPEElement = FilterElements[i].SelectSingleNode("DOCTYPE");
                XmlNode DOCSUBTYPEElement = FilterElements[i].SelectSingleNode("DOCSUBTYPE");

                if (inputType == FilterNameElement.InnerText)
                {
                    //get list of suported input file types(ext)
                    XmlNodeList FilterExtElements = FilterElements[i].SelectNodes("Extension");

                    SourceFileExtFilter = FilterNameElement.InnerText + "|"; //e.g. "DWG Files (*.dwg)|*.dwg;*.dxf;*.dwt;*.dws"
                    InputExt.Clear();

                    for (int j = 0; j < FilterExtElements.Count; j++)
                    {
                        // InputExt holds lower-case patterns while the dialog filter keeps the XML
                        // case. For example, extensions "dwg" and "DXF" give InputExt {"*.dwg",
                        // "*.dxf"} and a filter ending "|*.dwg;*.DXF".
                        InputExt.Add("*." + FilterExtElements[j].InnerText.ToLower());

                        SourceFileExtFilter += "*." + FilterExtElements[j].InnerText;
                        // A semicolon goes between patterns but not after the last one.
                        if (j != FilterExtElements.Count - 1)
                            SourceFileExtFilter += ";";
                    }

                    FilterFILETYPEElement = FilterElements[i].SelectSingleNode("FILETYPE");

                    if (FilterFILETYPEElement != null)
                    {
                        SetInputOptions(FilterFILETYPEElement.InnerText);
                    }

                    // Convert throws if DOCTYPE or DOCSUBTYPE is not numeric text, and it would
                    // fail on a missing element, so every matched filter needs both.
                    short docType = Convert.ToInt16(FilterDOCTYPEElement.InnerText);
                    subtype = (CADDOCSUBTYPE)Convert.ToInt32(DOCSUBTYPEElement.InnerText);

                    ArrayList outputList = FileDialogs.GetSupportedFilterList(docType, subtype, FILEDIALOGOPTION.eFileDialog_ExportOnly);

                    for (int j = 0; j < outputList.Count; j++)
                    {
                        string temp = outputList[j].ToString();
                        // These two formats are left out of the output choices even when the
                        // export list offers them.
                        if (!string.Equals(temp, "EnSuite CAD Files (*.ES3D)") && !string.Equals(temp, "Point Cloud Files (*.xyz)"))
                        {
                            string outputName = outputList[j].ToString();
                            // The node key is the format name, so a name listed twice in the
                            // export list gets only one node.
                            if (outputFileTypeTree.GetNodeByKey(outputName) == null)
                            {
                                UltraTreeNode node = new UltraTreeNode(outputName, outputName);

                                // The previously selected output type is checked again when it is
                                // still offered; all other nodes start unchecked.
                                if (outputName == selectedOutputType)
                                {
                                    node.CheckedState = CheckState.Checked;
                                }
                                else
                                    node.CheckedState = CheckState.Unchecked;

                                outputFileTypeTree.Nodes.Add(node);
                            }
                        }
                    }

                    // If the earlier selection is no longer offered for this input type,
                    // OutputFileType is cleared.
                    if (selectedOutputType != null && outputFileTypeTree.GetNodeByKey(selectedOutputType) == null)
                    {
                        OutputFileType = null;
                    }

                    break;
                }
            }

            // The element is still null here when no filter matched inputType or the match had no
            // FILETYPE, so m_InputFileType and the input options keep their previous values.
            if (FilterFILETYPEElement == null)
            {
                return;
            }

            m_InputFileType = FilterFILETYPEElement.InnerText;
            // The input options are reapplied from the current CAD load settings each time the
            // input type changes.
            SetInputOption(LoadSettings.m_LoadSettings.loadCADSettings.Solids,
                LoadSettings.m_LoadSettings.loadCADSettings.Sheets,
                LoadSettings.m_LoadSettings.loadCADSettings.Wireframe,
                LoadSettings.m_LoadSettings.loadCADSettings.Points,
                LoadSettings.m_LoadSettings.loadCADSettings.ProcessHiddenEntities);
        }

        #endregion  // Output Types

        #region Process List

        /// <summary>
        /// A folder node with visible children contributes each child; any other node contributes
        /// itself. Only one level is walked, so grandchildren are not added.
        /// </summary>
        private void PopulateProcessList(UltraTreeNode node)
        {
            if (node.HasVisibleNodes)
            {
                foreach (UltraTreeNode childNode in node.Nodes)
                {
                    AddProcessItem(childNode);
                }
            }
            else
            {
                AddProcessItem(node);
            }
        }

        /// <summary>
        /// Null or disabled nodes are ignored. Checked adds rows and any other state, Indeterminate
        /// included, removes them, using the same one-level rule as PopulateProcessList.
        /// </summary>
        private void ManupulateProcessItem(UltraTreeNode node, CheckState editorCheckState)
        {
            if (node != null && node.Enabled)
            {
                if (node.HasVisibleNodes)
                {
                    foreach (UltraTreeNode childNode in node.Nodes)
                    {
                        if (editorCheckState == CheckState.Checked)
                        {
                            AddProcessItem(childNode);
                        }
                        else
                        {
                            DeleteProcessItem(childNode);
                        }
                    }
                }
                else
                {
                    if (editorCheckState == CheckState.Checked)
                    {
                        AddProcessItem(node);
                    }
                    else
                    {
                        DeleteProcessItem(node);
                    }
                }
            }
        }

        /// <summary>
        /// The node key is the full file path, which also serves as the list view item key.
        /// </summary>
        private void AddProcessItem(UltraTreeNode node)
        {
            String filePath = node.Key;
            AddProcessItem(filePath);
        }

        /// <summary>
        /// Adds one row for an existing file. Paths that are missing on disk or already listed are
        /// skipped, so repeated checks never duplicate a row.
        /// </summary>
        private void AddProcessItem(String filePath)
        {
            if (!File.Exists(filePath))
            {
                return;
            }

            if (processListView.Items.ContainsKey(filePath))
            {
                return;
            }

            // The item text is the running row number, starting at 1 after ClearProcessItems, and
            // the item is fetched back by its path key.
            processListView.Items.Add(filePath, processListCount.ToString(), -1);
            ListViewItem item = processListView.Items[filePath];
            item.SubItems.Add(filePath);  // SpreadSheet entry
            FileInfo fileInfo = new FileInfo(filePath);
            // Integer division gives whole kilobytes: 1,536,000 bytes shows "1500 KB", and a
            // 1023-byte file shows "0 KB".
            String fileSize = (fileInfo.Length / 1024).ToString() + " KB";
            item.SubItems.Add(fileSize);  // SpreadSheet entry
            DRARINIXControlListViewSubItem statusColumn = new DRARINIXControlListViewSubItem();
            statusColumn.ForeColor = Color.Green;
            // This becomes sub item 3, the status column that AddProcessItem(ListViewItem),
            // SetProcess and SetProcessStatus cast and read back.
            item.SubItems.Add(statusColumn);

            DRARINIXControlListViewSubItem diffOutCol = new DRARINIXControlListViewSubItem();
            diffOutCol.ForeColor = Color.Black;
            diffOutCol.Font = new System.Drawing.Font("Segoe UI", 8.5F, FontStyle.Underline);
            item.SubItems.Add(diffOutCol);


            item.SubItems.Add("Awaiting...");
            item.UseItemStyleForSubItems = false;  // needed to use the DRARINIXControlListViewSubItem for the 3rd column

            // Keeps processListCount one above the number of the last row added.
            processListCount++;

        }


        /// <summary>
        /// Removes the row keyed by the node's path, doing nothing if there is none. Before
        /// removal, every row from that index on is renumbered to its own index, so after removal
        /// the row at each index k shows k+1.
        /// </summary>
        private void DeleteProcessItem(UltraTreeNode node)
        {
            int itemsCount = processListView.Items.Count;
            int index = processListView.Items.IndexOfKey(node.Key);
            if (index < 0)
            {
                return;
            }

            // Trace: rows "1","2","3" at indices 0 to 2; deleting index 1 sets row 2 to "2", and
            // after removal the list reads "1","2".
            for (int i = index; i < itemsCount; i++)
            {
                processListView.Items[i].SubItems[0].Text = i.ToString();
            }

            // Remove Item
            processListView.Items[index].Remove();

            processListCount--;

        }

        #endregion   // Process List


        #region Tree Nodes

        /// <summary>
        /// Removes a node and its rows. A folder's children lose their rows and the folder goes. A
        /// leaf loses its row; if it was the only child the whole parent is removed, otherwise the
        /// parent's tri-state is recomputed from the children that remain. Conflicts are predicted
        /// again afterwards.
        /// </summary>
        private void RemoveTreeNode(UltraTreeNode node)
        {
            if (node != null)
            {
                foldersTreeView.ActiveNode = node;

                if (node.HasVisibleNodes)
                {
                    foreach (UltraTreeNode childNode in node.Nodes)
                    {
                        DeleteProcessItem(childNode);
                    }
                    node.Remove();
                }
                else
                {
                    DeleteProcessItem(node);
                    UltraTreeNode parentNode = node.Parent;
                    if (parentNode != null)
                    {
                        if (parentNode.Nodes.Count == 1)
                        {
                            parentNode.Remove();
                        }
                        else
                        {
                            node.Remove();
                            // Passing null as the changed node means no child matches it, so each
                            // remaining child is counted by its own cell value and
                            // editorCheckState plays no part.
                            SetFolderNodeCheckState(parentNode, null, CheckState.Checked);
                        }
                    }
                    else
                    {
                        node.Remove();
                    }
                }
                PredictConflict();
            }
        }

        #endregion  // Tree Nodes

        #region Progressbar
        /// <summary>
        /// Creates the shared progress bar on first use and returns the same instance on every
        /// later call, so each row given a bar by AddProcessItem(ListViewItem) gets this one
        /// object.
        /// </summary>
        private UltraProgressBar GetProgressBar()
        {
            if (m_Progressbar == null)
            {
                m_Progressbar = new UltraProgressBar();

                Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();

                appearance1.BackColor = Color.White;
                appearance1.BorderColor = Color.White;
                appearance1.FontData.BoldAsString = "True";
                m_Progressbar.Appearance = appearance1;
                m_Progressbar.BorderStyle = UIElementBorderStyle.Solid;
                Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
                appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(148)))), ((int)(((byte)(225)))));
                appearance2.BackColor2 = Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(148)))), ((int)(((byte)(225)))));
                appearance2.ForeColor = Color.Snow;
                appearance2.ThemedElementAlpha = Alpha.UseAlphaLevel;

                ((UltraProgressBar)m_Progressbar).FillAppearance = appearance2;

                m_Progressbar.Location = new System.Drawing.Point(25, 59);
                m_Progressbar.Size = new System.Drawing.Size(226, 23);
                m_Progressbar.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
                m_Progressbar.Text = "[Formatted]";
                m_Progressbar.UseOsThemes = DefaultableBoolean.False;
                m_Progressbar.Value = 0;
            }
            return m_Progressbar;
        }

        /// <summary>
        /// Builds a new bar on each call, styled like the shared one except for a WhiteSmoke border
        /// and no bold font; the caller owns it.
        /// </summary>
        public UltraProgressBar GetIndividualProgressBar()
        {
            UltraProgressBar progressBar = new UltraProgressBar();

            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            appearance1.BackColor = Color.White;
            appearance1.BorderColor = Color.WhiteSmoke;
            progressBar.Appearance = appearance1;
            progressBar.BorderStyle = UIElementBorderStyle.Solid;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(148)))), ((int)(((byte)(225)))));
            appearance2.BackColor2 = Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(148)))), ((int)(((byte)(225)))));
            appearance2.ForeColor = Color.Snow;
            appearance2.ThemedElementAlpha = Alpha.UseAlphaLevel;

            progressBar.FillAppearance = appearance2;
            progressBar.Location = new System.Drawing.Point(25, 59);
            progressBar.Size = new System.Drawing.Size(226, 23);
            progressBar.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            progressBar.Text = "[Formatted]";
            progressBar.UseOsThemes = DefaultableBoolean.False;
            progressBar.Value = 0;

            return progressBar;
        }

        /// <summary>
        /// Attaches the shared bar to the row's status sub item, selects the row and refreshes the
        /// view so the bar shows at once. The cast expects sub item 3 to be the custom sub item
        /// type that AddProcessItem(string) creates.
        /// </summary>
        private ListViewItem AddProcessItem(ListViewItem item)
        {
            DRARINIXControlListViewSubItem pSubItem = (DRARINIXControlListViewSubItem)item.SubItems[3];
            UltraProgressBar pb = GetProgressBar();
            processListView.AddControlToSubItem(pb, pSubItem);
            item.Selected = true;
            processListView.Refresh();

            return item;
        }

        /// <summary>
        /// Moves a row's bar toward currentValue out of totalValue. It returns early when the sub
        /// item or its control is missing, and when the total is zero, which also avoids dividing
        /// by zero below.
        /// </summary>
        private void SetProcess(ListViewItem item, Int32 currentValue, Int32 totalValue)
        {
            DRARINIXControlListViewSubItem pSubItem = (DRARINIXControlListViewSubItem)item.SubItems[3];
            if (pSubItem==null)
                return;

            UltraProgressBar currProgressbar = (UltraProgressBar)pSubItem.GetControl;

            if (currProgressbar==null)
                return;

            if (totalValue==0)
                return;

            // Maximum is matched to the total before Value is written, so the new value falls
            // within range.
            if (currProgressbar.Maximum != totalValue)
            {
                currProgressbar.Maximum = totalValue;
            }

            // A currentValue above the total leaves the bar unchanged.
            if (currentValue <= totalValue)
            {
                // Value is written only when the whole percentage changes. With total 1000 and
                // value 120 (12%), current 125 is also 12% and is skipped, while 130 gives 13% and
                // is written.
                Int32 percentConsummed1 = (currProgressbar.Value * 100) / totalValue;
                Int32 percentConsummed2 = (currentValue * 100) / totalValue;
                if (percentConsummed1 != percentConsummed2)
                {
                    //Update the UI only when there is a substantial change
                    currProgressbar.Value = currentValue;
                }
            }

            // Three message IDs are passed to FilterMessage for the MDI parent window on every
            // call, even when the bar value was not changed; the form must therefore have an
            // MdiParent.
            int[] msgsToFilter = new int[] { 15, 161, 274 };
            DRARINIXUtilities.FilterMessage(base.MdiParent.Handle, msgsToFilter);
        }

        /// <summary>
        /// Ends a row's progress by detaching its control and writing the outcome text into the
        /// status cell. Success adds to successCount and keeps the green color set when the row was
        /// created, while failure turns the text red.
        /// </summary>
        public void SetProcessStatus(ListViewItem item, Boolean status)
        {
            DRARINIXControlListViewSubItem pSubItem = (DRARINIXControlListViewSubItem)item.SubItems[3];
            if (pSubItem == null)
                return;

            processListView.RemoveControlFromSubItem((DRARINIXControlListViewSubItem)item.SubItems[3]);

            if (status)
            {
                successCount++;
                pSubItem.Text = "Success";
            }
            else
            {
                pSubItem.Text = "Failed";
                pSubItem.ForeColor = Color.Red;
            }
        }

        #endregion

        #region Folder and Process List UI functions
        /// <summary>
        /// Resetting the counter to 1 makes the next row added show "1".
        /// </summary>
        private void ClearProcessItems()
        {
            processListView.Items.Clear();
            processListCount = 1;
        }

        /// <summary>
        /// Clears the tree, the process rows and fileSet together, so the three stay in step.
        /// </summary>
        private void ClearTreeNodes()
        {
            foldersTreeView.Nodes.Clear();
            ClearProcessItems();
            fileSet.Clear();
        }

        /// <summary>
        /// Maps each file key to its destination text. The value column is used when
        /// outputFolderOption index 0 is checked, otherwise the output column. Every leaf one level
        /// down is added whatever its check state, and fileSet is not cleared first.
        /// </summary>
        private void PopulateFileSet()
        {
            if (foldersTreeView.Nodes.Count > 0)
            {
                UltraTreeNodeColumn column = (outputFolderOption.CheckedIndex == 0) ? this._colValue : this._colOutput;
		        foreach (UltraTreeNode node in foldersTreeView.Nodes)
                {
                    if (node.HasVisibleNodes) 
                    {
                        foreach (UltraTreeNode childNode in node.Nodes)
                        {
                            string source = childNode.Key;
                            string dest = childNode.GetCellValue(column).ToString();
                            fileSet.Add(source, dest);
                        }
                    } 
                    else 
                    {
                        string source = node.Key; 
                        string dest = node.GetCellValue(column).ToString();
                        fileSet.Add(source, dest);
                    }   
                }
            }
        }


        /// <summary>
        /// Rebuilds the tree's context menu. Remove appears only when a node is given and is
        /// enabled only when that node is, and a separator follows it. Clear All is always present.
        /// Both items carry the node, which may be null, as their Tag for menuItem_Click.
        /// </summary>
        private void PopulateTreeViewContextMenu(UltraTreeNode node)
        {
            contextMenu1.MenuItems.Clear();

            if (node != null)
            {
                IGMenuItem menuItem2 = new IGMenuItem("Remove", menuItem_Click);
                menuItem2.Tag = node;
                menuItem2.Enabled = node.Enabled;
                menuItem2.Image = 3;
                contextMenu1.MenuItems.Add(menuItem2);
                contextMenu1.MenuItems.Add("-");
            }

            IGMenuItem menuItem1 = new IGMenuItem("Clear All", menuItem_Click);
            menuItem1.Tag = node;
            menuItem1.Enabled = true;
            contextMenu1.MenuItems.Add(menuItem1);
        }

        /// <summary>
        /// Applies a check change from the editor. A folder pushes the state to each child, and a
        /// leaf under an enabled parent goes through SetFolderNodeCheckState; otherwise the leaf
        /// sets its own cell. Indeterminate is written as Unchecked. Conflicts are predicted again
        /// before rows are added or removed.
        /// </summary>
        private void SetCheckState(UltraTreeNode node, CheckState editorCheckState)
        {
            if (node != null)
            {
                if (node.Enabled)
                {
                    if (node.HasVisibleNodes)
                    {
                        foreach (UltraTreeNode childNode in node.Nodes)
                        {
                            CheckEditor checkEditor = childNode.Cells[this._colName].Editor as CheckEditor;
                            // The handler is detached while the cell is set so that the
                            // programmatic change does not re-enter
                            // checkEditor_AfterCheckStateChanged, and it is reattached straight
                            // after.
                            checkEditor.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.checkEditor_AfterCheckStateChanged);
                            CheckState cs = (editorCheckState == CheckState.Checked) ? CheckState.Checked : CheckState.Unchecked;
                            childNode.SetCellValue(this._colName, cs);
                            checkEditor.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.checkEditor_AfterCheckStateChanged);
                        }
                    }
                    else
                    {
                        UltraTreeNode parentNode = node.Parent;
                        if (parentNode != null && parentNode.Enabled)
                        {
                            SetFolderNodeCheckState(parentNode, node, editorCheckState);
                        }
                        else
                        {
                            CheckEditor checkEditor = node.Cells[this._colName].Editor as CheckEditor;
                            checkEditor.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.checkEditor_AfterCheckStateChanged);
                            CheckState cs = (editorCheckState == CheckState.Checked) ? CheckState.Checked : CheckState.Unchecked;
                            node.SetCellValue(this._colName, cs);
                            checkEditor.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.checkEditor_AfterCheckStateChanged);
                        }
                    }
                    PredictConflict();
                    ManupulateProcessItem(node, editorCheckState);
                }
            }
        }

        /// <summary>
        /// Sets the changed child to editorCheckState, with Indeterminate written as Unchecked, and
        /// recomputes the parent from all of its children. Other children are read from their
        /// cells; "Checked", "true" or "1" counts as checked and "Unchecked", "false" or "0" as
        /// unchecked, while any other value counts as neither and so makes the parent
        /// Indeterminate.
        /// </summary>
        private void SetFolderNodeCheckState(UltraTreeNode parentNode, UltraTreeNode node, CheckState editorCheckState)
        {
            int childsCount = parentNode.Nodes.Count;
            Int32 noOfChildsChecked = 0;
            int noOfChildsUnchecked = 0;

            foreach (UltraTreeNode childNode in parentNode.Nodes)
            {
                if (childNode != node)
                {
                    object value = childNode.GetCellValue(this._colName);
                    if (value.ToString() == "Checked" || value.ToString().ToLower() == "true" || value.ToString() == "1")
                    {
                        noOfChildsChecked++;
                    }
                    else if (value.ToString() == "Unchecked" || value.ToString().ToLower() == "false" || value.ToString() == "0")
                    {
                        noOfChildsUnchecked++;
                    }
                }
                else
                {
                    //Set the selected node state
                    CheckState cs = (editorCheckState == CheckState.Checked) ? CheckState.Checked : CheckState.Unchecked;
                    if (cs == CheckState.Checked)
                        noOfChildsChecked++;
                    else if (cs == CheckState.Unchecked)
                        noOfChildsUnchecked++;

                    CheckEditor checkEditor = childNode.Cells[this._colName].Editor as CheckEditor;
                    checkEditor.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.checkEditor_AfterCheckStateChanged);
                    childNode.SetCellValue(this._colName, cs);
                    checkEditor.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.checkEditor_AfterCheckStateChanged);
                }

            }

            CheckEditor parentCheckEditor = parentNode.Cells[this._colName].Editor as CheckEditor;
            parentCheckEditor.AfterCheckStateChanged -= new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.checkEditor_AfterCheckStateChanged);
            // The Unchecked test comes first, so a parent with no children becomes Unchecked.
            // Example: three children, two checked and the changed one set unchecked, give two
            // checked and one unchecked, so the parent is Indeterminate.
            if (noOfChildsUnchecked == childsCount)
            {
                //Set the parent node as unchecked
                parentNode.SetCellValue(this._colName, CheckState.Unchecked);
            }
            else if (noOfChildsChecked == childsCount)
            {
                //Set the parent node as Checked
                parentNode.SetCellValue(this._colName, CheckState.Checked);
            }
            else
            {
                //Set the parent node as Indeterminate 
                parentNode.SetCellValue(this._colName, CheckState.Indeterminate);
            }
            parentCheckEditor.AfterCheckStateChanged += new Infragistics.Win.ToggleEditorBase.AfterCheckStateChangedHandler(this.checkEditor_AfterCheckStateChanged);
        }
        #endregion
    }
}
