/*
 * Fills in and checks the output paths in the batch translation tree. The tree has two levels: top
 * nodes, which may hold child file nodes. SetSpecifiedOutputType, SetSpecifiedOutputDir,
 * SetOutputDir and ChangeChildNodeDir walk those nodes and pass each path through
 * GetModifiedOutputPath, which puts in the output extension and adds or removes a subfolder named
 * after the file. The column they edit follows outputFolderOption (index 0 uses _colValue, any
 * other index uses _colOutput), except SetSpecifiedOutputDir and SetOutputDir, which always use
 * _colOutput. The IsAny* methods then scan the checked nodes for unset output cells or for cells
 * coloured as conflicting, existing or lacking permission, and ProcessFilesToProcessList uses two
 * of them to decide whether to move on.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;

using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

using DRARINIX.LorlaLio;
using DRARINIX.Drivers;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// This class implements IDocument interface and is the used to manage the 
    /// different properties and actions of the batch document
    /// </summary>
    public partial class Batch : DocumentBase, ICCEProgressDialog, IUIElementCreationFilter
    {
        #region events

        /// <summary>
        /// Rewrites every filled-in output path in the active column so that it matches the current
        /// output type and assembly-folder setting. A top node with visible children has each child
        /// rewritten, and its own value is written back without passing through
        /// GetModifiedOutputPath. A top node without visible children is rewritten itself. Cells
        /// still showing notYetString are left alone, and an empty tree changes nothing.
        /// </summary>
        private void SetSpecifiedOutputType()
        {
            if (foldersTreeView.Nodes.Count > 0)
            {
                // Index 0 of outputFolderOption edits _colValue and any other index edits
                // _colOutput; IsAnyConflict, IsAnyExistingFiles and IsAnyNonPermitedFiles pick the
                // column the same way.
                UltraTreeNodeColumn colToChange = (outputFolderOption.CheckedIndex == 0) ? _colValue : _colOutput;

                // IsNewParasolidSessionStarted tests the same conditions under which
                // GetModifiedOutputPath calls CCECADDocumentUtilities.IsAssembly. The flag records
                // whether the session was opened here, so only such a session is stopped after the
                // loop.
                bool isCreatedHere = IsNewParasolidSessionStarted();
                foreach (UltraTreeNode node in foldersTreeView.Nodes)
                {
                    // Only two levels are walked; nodes below a top node's children are never
                    // visited.
                    if (node.HasVisibleNodes)
                    {
                        foreach (UltraTreeNode childNode in node.Nodes)
                        {
                            object outputPathObj = childNode.GetCellValue(colToChange);
                            if (outputPathObj.ToString() != notYetString)
                            {
                                // node.Key serves as the input path: GetModifiedOutputPath passes
                                // it to IsAssembly and, under option 0, compares against its
                                // folder.
                                string modifiedOutputPath = GetModifiedOutputPath(childNode.Key, outputPathObj.ToString(), childNode);
                                childNode.SetCellValue(colToChange, modifiedOutputPath);
                            }
                        }
                        object outputPathObj1 = node.GetCellValue(colToChange);
                        if (outputPathObj1.ToString() != notYetString)
                        {
                            node.SetCellValue(colToChange, outputPathObj1);
                        }
                    }
                    else
                    {
                        object outputPathObj = node.GetCellValue(colToChange);
                        if (outputPathObj.ToString() != notYetString)
                        {
                            string modifiedOutputPath = GetModifiedOutputPath(node.Key, outputPathObj.ToString(), node);
                            node.SetCellValue(colToChange, modifiedOutputPath);
                        }
                    }
                }
                // Stopped only when IsNewParasolidSessionStarted opened it, so a session that was
                // already valid stays open.
                if (isCreatedHere) { ParasolidKernel.StopSession(); }
                // Runs once after every path has been rewritten, so the conflict state is built
                // from the final set of paths rather than a half-updated tree.
                PredictConflict();
                ShowHideConflictFiles(false);
            }
        }

        /// <summary>
        /// This method will return modified output path based on output type selected
        /// </summary>
        /// <param name="inputFilePath"></param>
        /// <param name="outputFilePath"></param>
        /// <returns></returns>
        private string GetModifiedOutputPath(string inputFilePath, string outputFilePath, UltraTreeNode node, bool bEditPath = true, bool bmodifyOutputpath = true)
        {
            // bIsAssembly stays false unless the assembly-folder box is checked or the output type
            // is CATIAV5, SOLIDWORKS or UNIGRAPHICS. It also stays false when node is null. The
            // classification is cached in node.Tag as "Assembly" or "Part", so IsAssembly is
            // called only while the Tag is empty.
            bool bIsAssembly = false;
            if (assmFolderChckBox.Checked || m_FileTypeEnum == OUTPUTFILETYPE.CATIAV5 || m_FileTypeEnum == OUTPUTFILETYPE.SOLIDWORKS || m_FileTypeEnum == OUTPUTFILETYPE.UNIGRAPHICS)
            {
                if ((node != null) && string.IsNullOrEmpty(node.Tag as string))
                {
                    bIsAssembly = CCECADDocumentUtilities.IsAssembly(inputFilePath);

                    if (bIsAssembly) { node.Tag = "Assembly"; }
                    else { node.Tag = "Part"; }
                }
                else if ((node != null) && (String.Compare((node.Tag as string), "Assembly", false) == 0))
                {
                    bIsAssembly = true;
                }
            }

            // The name returned here has three uses below: it is the assembly subfolder name, it
            // is the trailing segment looked for when a subfolder is stripped, and, with the new
            // extension appended, it becomes the output file name.
            string filename = FileDialogs.GetDefaultSaveFileName(outputFilePath);

            // Trailing spaces and dots are trimmed only for the folder name. A name such as "gear.
            // " gives the folder "gear", while the file name keeps the untrimmed text.
            string folder_name = filename.TrimEnd(new char[] { ' ', '.' });

            // Only CATIAV5 and SOLIDWORKS assemblies switch to AssemblyExt. Every other case,
            // UNIGRAPHICS assemblies included, keeps OutputExt, even though UNIGRAPHICS still gets
            // assembly detection above.
            string extReplacement = OutputExt;
            OUTPUTFILETYPE enOutputFileType = m_FileTypeEnum;
            switch (enOutputFileType)
            {
                case OUTPUTFILETYPE.CATIAV5:
                {
                    if (bIsAssembly)
                    {
                        extReplacement = AssemblyExt;
                    }
                }
                break;
                case OUTPUTFILETYPE.SOLIDWORKS:
                {
                    if (bIsAssembly)
                    {
                        extReplacement = AssemblyExt;
                    }
                }
                break;
            }

            // If the output path holds any of these characters, the folder handling below is
            // skipped and the path is returned before FileInfo is built from it, with only the
            // extension replaced. Example with OutputExt "stp": "D:\out\a*b.x_t" has the extension
            // ".x_t", the text before it is "D:\out\a*b", and the result is "D:\out\a*b.stp". A
            // path without an extension gets ".stp" appended whole.
            char[] strPatterns = new char[] { '?', '/', '*', '<', '>', '"', '|' };
            foreach (char pattern in strPatterns)
            {
                // '/' separates the folders of a path where it is the directory separator (Linux).
                if (pattern != Path.DirectorySeparatorChar && outputFilePath.Contains(pattern.ToString()))
                {
                    string strExt = System.IO.Path.GetExtension(outputFilePath);
                    string strFile = string.Empty;
                    if (!string.IsNullOrEmpty(strExt))
                    {
                        // GetExtension includes the leading dot, so the cut drops the dot as well
                        // and a new dot is added with extReplacement after the branch.
                        int index = outputFilePath.IndexOf(strExt);
                        if (index != -1)
                        {
                            strFile = outputFilePath.Substring(0, index);
                        }
                    }
                    else
                    {
                        strFile = outputFilePath;
                    }
                    strFile = strFile + "." + extReplacement;
                    return strFile;
                }
            }

            // DirectoryName is the folder part of the output path; the branches below may add or
            // remove one trailing segment named after the file.
            FileInfo info = new FileInfo(outputFilePath);
            string directory = info.DirectoryName;

            // With the assembly-folder box checked, an assembly goes into a subfolder named
            // folder_name. The EndsWith test keeps repeated calls from nesting it again, and the
            // equality test forces the subfolder when the chosen output folder itself ends with
            // that name. Example with the name "gear": "D:\out" becomes "D:\out\gear", and a
            // second call on "D:\out\gear" leaves it as is. With the text box at "D:\gear", the
            // directory "D:\gear" still becomes "D:\gear\gear".
            if (assmFolderChckBox.Checked && bIsAssembly && bEditPath)
            {
                if (String.Compare(outputDirTextBox.Text, directory) == 0 || (!directory.EndsWith(Path.DirectorySeparatorChar + folder_name)))
                {
                    directory = Path.Combine(directory, folder_name);
                }
            }
            else if (!assmFolderChckBox.Checked && (bEditPath == true) && (bmodifyOutputpath == true))
            {
                // With the box unchecked, a trailing segment named after the file is removed
                // unless the directory is the reference folder itself. The reference is the input
                // file's folder for index 0 and outputDirTextBox.Text for index 1. Example for
                // index 1, with the text box at "D:\out" and the name "gear": "D:\out\gear"
                // becomes "D:\out", and "D:\out" stays unchanged. Passing false for bEditPath or
                // bmodifyOutputpath keeps the directory as given.
                if (outputFolderOption.CheckedIndex == 0)
                {
                    if ((String.Compare(Path.GetDirectoryName(inputFilePath), directory) != 0) && (directory.EndsWith(Path.DirectorySeparatorChar + filename)))
                    {
                        // LastIndexOf finds the same separator-plus-name segment the EndsWith test
                        // matched, so Substring cuts exactly that final segment.
                        int pos = directory.LastIndexOf(Path.DirectorySeparatorChar + filename);
                        directory = directory.Substring(0, pos);
                    }
                }
                else if (outputFolderOption.CheckedIndex == 1)
                {
                    if ((String.Compare(outputDirTextBox.Text, directory) != 0) && (directory.EndsWith(Path.DirectorySeparatorChar + filename)))
                    {
                        int pos = directory.LastIndexOf(Path.DirectorySeparatorChar + filename);
                        directory = directory.Substring(0, pos);
                    }
                }
            }

            filename = filename + "." + extReplacement;

            string filePath = null;
            // A directory ending in a backslash, such as the drive root "C:\", is joined by plain
            // concatenation; any other directory goes through Path.Combine, which supplies the
            // separator.
            if (directory.EndsWith("\\"))
            {
                filePath = directory + filename;
            }
            else
            {
                filePath = Path.Combine(directory, filename);
            }

            return filePath;
        }

        /// <summary>
        /// This method will create parasolid kernel session object
        /// </summary>
        /// <param name="partitionID"></param>
        private void CreatePSSessionAndPartition(int partitionID)
        {
            // Creates the kernel object first, then the partition. partitionID is passed by ref,
            // so SetPartition receives the value as it stands after GetPartition;
            // IsNewParasolidSessionStarted passes -1.
            ParasolidKernel.CreateKernelObject();
            PsUtility.GetPartition(ref partitionID);
            PsUtility.SetPartition(partitionID);
        }

        /// <summary>
        /// This method will check if batch operation will create any new PS session 
        /// for predicting outfilenames.
        /// </summary>
        /// <returns></returns>
        private bool IsNewParasolidSessionStarted()
        {
            // Opens a session only for "PARASOLID" input, only under the conditions that make
            // GetModifiedOutputPath call IsAssembly, and only when PsUtility reports no valid
            // session. True means a session was opened here and the caller should stop it. An
            // already valid session gives false and is not stopped by SetSpecifiedOutputType.
            if (m_InputFileType == "PARASOLID")
            {
                if (assmFolderChckBox.Checked || (m_FileTypeEnum == OUTPUTFILETYPE.CATIAV5) || (m_FileTypeEnum == OUTPUTFILETYPE.SOLIDWORKS) || (m_FileTypeEnum == OUTPUTFILETYPE.UNIGRAPHICS))
                {
                    if (!PsUtility.IsParasolidSessionValid())
                    {
                        int nPartitionID = -1;   //no specific partition
                        CreatePSSessionAndPartition(nPartitionID);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Moves every output path to directory in the _colOutput column, whatever
        /// outputFolderOption says. A top node with visible children gets directory itself in its
        /// output cell, and each child gets a full path from SetOutputDir. A top node without
        /// visible children is treated as a file. PredictConflict runs once after all nodes are
        /// updated; an empty tree changes nothing and skips it.
        /// </summary>
        private void SetSpecifiedOutputDir(string directory)
        {
            if (foldersTreeView.Nodes.Count > 0)
            {
                foreach (UltraTreeNode node in foldersTreeView.Nodes)
                {
                    if (node.HasVisibleNodes)
                    {
                        node.SetCellValue(_colOutput, directory);
                        foreach (UltraTreeNode childNode in node.Nodes)
                        {
                            SetOutputDir(childNode, directory);
                        }
                    }
                    else
                    {
                        SetOutputDir(node, directory);
                    }
                }

                PredictConflict(); // update the conflict information
            }
        }

        /// <summary>
        /// Keeps the file name and replaces only the folder. The name comes from the input path in
        /// node.Key while the cell still holds notYetString, and from the current output path
        /// otherwise. Example: key "C:\in\gear.x_t" with directory "D:\out" gives
        /// "D:\out\gear.x_t", which GetModifiedOutputPath then gives the output extension. Because
        /// only the name of an existing output is kept, an old assembly subfolder is dropped, and
        /// GetModifiedOutputPath may add one again under the new directory.
        /// </summary>
        private void SetOutputDir(UltraTreeNode node, string directory)
        {
            string strLocation = node.GetCellValue(_colOutput).ToString();
            if (strLocation == notYetString)
            {
                string strName = Path.GetFileName(node.Key);
                string path = Path.Combine(directory, strName);
                path = GetModifiedOutputPath(node.Key, path, node);
                node.SetCellValue(_colOutput, path);
            }
            else
            {
                string strName = Path.GetFileName(strLocation);
                string path = Path.Combine(directory, strName);
                path = GetModifiedOutputPath(node.Key, path, node);
                node.SetCellValue(_colOutput, path);
            }
        }

        /// <summary>
        /// Does the same folder move as SetOutputDir, but only for the children of parentNode and
        /// in the column chosen by outputFolderOption. It does not call PredictConflict, and a
        /// parent without children is left unchanged.
        /// </summary>
        private void ChangeChildNodeDir(UltraTreeNode parentNode, string directory)
        {
            if (parentNode.Nodes.Count > 0)
            {
                UltraTreeNodeColumn colToChange = (outputFolderOption.CheckedIndex == 0) ? _colValue : _colOutput;

                foreach (UltraTreeNode node in parentNode.Nodes)
                {
                    object strNameObj = node.GetCellValue(colToChange);
                    if (strNameObj.ToString() == notYetString)
                    {
                        string strName = Path.GetFileName(node.Key);
                        string path = Path.Combine(directory, strName);
                        path = GetModifiedOutputPath(node.Key, path, node);
                        node.SetCellValue(colToChange, path);
                    }
                    else
                    {
                        string strName = Path.GetFileName(strNameObj.ToString());
                        string path = Path.Combine(directory, strName);
                        path = GetModifiedOutputPath(node.Key, path, node);
                        node.SetCellValue(colToChange, path);
                    }
                }
            }
        }

        /// <summary>
        /// Moves to the next tab only when at least one node is checked and, for any option index
        /// other than 0, every checked node already has an output path. Otherwise a message box
        /// says what is missing and the tab stays. fileSet is cleared before PopulateFileSet so
        /// entries from an earlier call don't remain.
        /// </summary>
        private void ProcessFilesToProcessList()
        {
            if (IsAnyNodeChecked())
            {
                if (outputFolderOption.CheckedIndex == 0)
                {
                    fileSet.Clear();
                    PopulateFileSet();
                    batchTabControl.PerformAction(UltraTabControlAction.SelectNextTab);
                    nextBtn.Text = "Start";
                }
                else
                {
                    // Despite its name, IsAnyOutputFolderNotyetSpec returns true when no checked
                    // node still shows notYetString, which is the case allowed to proceed.
                    if (IsAnyOutputFolderNotyetSpec())
                    {                        
                        fileSet.Clear();
                        PopulateFileSet();
                        batchTabControl.PerformAction(UltraTabControlAction.SelectNextTab);
                        nextBtn.Text = "Start";
                    }
                    else
                    {
                        MessageBox.Show("To process batch translation, Output folder should be specified for the selected(checked) files.", "Batch Translation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                MessageBox.Show("To process batch translation, Atleast one file should be selected(checked).", "Batch Translation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// This methos in intended to check if the file or folder has the write permission
        /// </summary>
        /// <param name="strPath">path of the file or folder</param>
        /// <param name="IsFile">file or folder</param>
        /// <returns>if succeeded to write the file or folder,
        /// true, else false</returns>
        private bool HasWritePermission(string strPath, bool IsFile)
        {
            // Probes by creating a real file named Es2temp_CheckWrite.txt, then closing and
            // deleting it. For a file path the probe goes into that file's folder, so the target
            // file itself is not opened. Any exception from File.Create counts as no permission,
            // including a folder that does not exist.
            FileStream fs = null;
            try
            {
                if (IsFile)
                {
                    fs = File.Create(Path.Combine(System.IO.Path.GetDirectoryName(strPath), "Es2temp_CheckWrite.txt"));
                }
                else
                {
                    fs = File.Create(Path.Combine(strPath, "Es2temp_CheckWrite.txt"));
                }
            }
            catch (Exception)
            {
                fs = null;
            }

            if (fs != null)
            {
                // The stream from File.Create is still open, so it is closed before the delete
                // that follows.
                fs.Close();

                if (IsFile)
                {
                    File.Delete(Path.Combine(System.IO.Path.GetDirectoryName(strPath), "Es2temp_CheckWrite.txt"));
                }
                else
                {
                    File.Delete(Path.Combine(strPath, "Es2temp_CheckWrite.txt"));
                }
            
                return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Returns true at the first node whose _colName cell reads "Checked", "true" in any letter
        /// case, or "1", so check-state, boolean and numeric cell values are all accepted. A top
        /// node's children are tested before the node itself, and only two levels are scanned. An
        /// empty tree gives false.
        /// </summary>
        private bool IsAnyNodeChecked()
        {
            bool isNodeChecked = false;

            if (foldersTreeView.Nodes.Count > 0)
            {
                foreach (UltraTreeNode node in foldersTreeView.Nodes)
                {
                    if (node.HasVisibleNodes)
                    {
                        foreach (UltraTreeNode childNode in node.Nodes)
                        {
                            object isChecked = childNode.GetCellValue(_colName);

                            if ((isChecked.ToString() == "Checked") || (isChecked.ToString().ToLower() == "true") || (isChecked.ToString() == "1"))
                            {
                                isNodeChecked = true;
                                break;
                            }
                        }

                        // The inner break only leaves the child loop, so the flag is tested again
                        // to leave the outer loop as well.
                        if (isNodeChecked) { break; }

                        object isChecked1 = node.GetCellValue(_colName);
                        if ((isChecked1.ToString() == "Checked") || (isChecked1.ToString().ToLower() == "true") || (isChecked1.ToString() == "1"))
                        {
                            isNodeChecked = true;
                            break;
                        }
                    }
                    else
                    {
                        object isChecked = node.GetCellValue(_colName);

                        if ((isChecked.ToString() == "Checked") || (isChecked.ToString().ToLower() == "true") || (isChecked.ToString() == "1"))
                        {
                            isNodeChecked = true;
                            break;
                        }
                    }
                }
            }

            return isNodeChecked;
        }

        /// <summary>
        /// Starts at true and turns false at the first checked node whose _colOutput cell still
        /// holds notYetString, so an empty tree or one with nothing checked gives true. It reads
        /// _colOutput whatever outputFolderOption is; ProcessFilesToProcessList calls it only when
        /// the option index is not 0.
        /// </summary>
        private bool IsAnyOutputFolderNotyetSpec()
        {
            bool isNotYet = true;

            if (foldersTreeView.Nodes.Count > 0)
            {
                foreach (UltraTreeNode node in foldersTreeView.Nodes)
                {
                    if (node.HasVisibleNodes)
                    {
                        foreach (UltraTreeNode childNode in node.Nodes)
                        {
                            object isChecked = childNode.GetCellValue(_colName);

                            if ((isChecked.ToString() == "Checked") || (isChecked.ToString().ToLower() == "true") || (isChecked.ToString() == "1"))
                            {
                                if (childNode.GetCellValue(_colOutput).ToString() == notYetString)
                                {
                                    isNotYet = false;
                                    break;
                                }
                            }
                        }

                        if (!isNotYet) { break; }

                        object isChecked1 = node.GetCellValue(_colName);
                        if ((isChecked1.ToString() == "Checked") || (isChecked1.ToString().ToLower() == "true") || (isChecked1.ToString() == "1"))
                        {
                            if (node.GetCellValue(_colOutput).ToString() == notYetString)
                            {
                                isNotYet = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        object isChecked = node.GetCellValue(_colName);

                        if ((isChecked.ToString() == "Checked") || (isChecked.ToString().ToLower() == "true") || (isChecked.ToString() == "1"))
                        {
                            if (node.GetCellValue(_colOutput).ToString() == notYetString)
                            {
                                isNotYet = false;
                                break;
                            }
                        }
                    }
                }
            }

            return isNotYet;
        }

        /// <summary>
        /// Reports whether any checked node's cell in the active column has conflictColor as its
        /// fore colour, so the cell colour is the only conflict record read here. It uses the same
        /// two-level scan and the same check test as IsAnyNodeChecked.
        /// </summary>
        private bool IsAnyConflict()
        {
            bool isConflict = false;
            if (foldersTreeView.Nodes.Count > 0)
            {
                UltraTreeNodeColumn colTochange = (outputFolderOption.CheckedIndex == 0) ? _colValue : _colOutput;
                foreach (UltraTreeNode node in foldersTreeView.Nodes)
                {
                    if (node.HasVisibleNodes)
                    {
                        foreach (UltraTreeNode childNode in node.Nodes)
                        {
                            object isChecked = childNode.GetCellValue(_colName);

                            if ((isChecked.ToString() == "Checked") || (isChecked.ToString().ToLower() == "true") || (isChecked.ToString() == "1"))
                            {
                                if (childNode.Cells[colTochange].Appearance.ForeColor == conflictColor)
                                {
                                    isConflict = true;
                                    break;
                                }
                            }
                        }

                        if (isConflict) { break; }

                        object isChecked1 = node.GetCellValue(_colName);
                        if ((isChecked1.ToString() == "Checked") || (isChecked1.ToString().ToLower() == "true") || (isChecked1.ToString() == "1"))
                        {
                            if (node.Cells[colTochange].Appearance.ForeColor == conflictColor)
                            {
                                isConflict = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        object isChecked = node.GetCellValue(_colName);

                        if ((isChecked.ToString() == "Checked") || (isChecked.ToString().ToLower() == "true") || (isChecked.ToString() == "1"))
                        {
                            if (node.Cells[colTochange].Appearance.ForeColor == conflictColor)
                            {
                                isConflict = true;
                                break;
                            }
                        }
                    }
                }
            }

            return isConflict;
        }

        /// <summary>
        /// Does the same scan as IsAnyConflict but matches existColor; an unchecked node with that
        /// colour is ignored.
        /// </summary>
        private bool IsAnyExistingFiles()
        {
            bool isExisting = false;
            if (foldersTreeView.Nodes.Count > 0)
            {
                UltraTreeNodeColumn colTochange = (outputFolderOption.CheckedIndex == 0) ? _colValue : _colOutput;
                foreach (UltraTreeNode node in foldersTreeView.Nodes)
                {
                    if (node.HasVisibleNodes)
                    {
                        foreach (UltraTreeNode childNode in node.Nodes)
                        {
                            object isChecked = childNode.GetCellValue(_colName);

                            if ((isChecked.ToString() == "Checked") || (isChecked.ToString().ToLower() == "true") || (isChecked.ToString() == "1"))
                            {
                                if (childNode.Cells[colTochange].Appearance.ForeColor == existColor)
                                {
                                    isExisting = true;
                                    break;
                                }
                            }
                        }

                        if (isExisting) { break; }

                        object isChecked1 = node.GetCellValue(_colName);
                        if ((isChecked1.ToString() == "Checked") || (isChecked1.ToString().ToLower() == "true") || (isChecked1.ToString() == "1"))
                        {
                            if (node.Cells[colTochange].Appearance.ForeColor == existColor)
                            {
                                isExisting = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        object isChecked = node.GetCellValue(_colName);

                        if ((isChecked.ToString() == "Checked") || (isChecked.ToString().ToLower() == "true") || (isChecked.ToString() == "1"))
                        {
                            if (node.Cells[colTochange].Appearance.ForeColor == existColor)
                            {
                                isExisting = true;
                                break;
                            }
                        }
                    }
                }
            }

            return isExisting;
        }

        /// <summary>
        /// Does the same scan again for permissionColor. Only the colour is read, so the result
        /// reflects the last time the cell colours were set, not a fresh test of the folder.
        /// </summary>
        private bool IsAnyNonPermitedFiles()
        {
            bool isNonPermited = false;
            if (foldersTreeView.Nodes.Count > 0)
            {
                UltraTreeNodeColumn colTochange = (outputFolderOption.CheckedIndex == 0) ? _colValue : _colOutput;
                foreach (UltraTreeNode node in foldersTreeView.Nodes)
                {
                    if (node.HasVisibleNodes)
                    {
                        foreach (UltraTreeNode childNode in node.Nodes)
                        {
                            object isChecked = childNode.GetCellValue(_colName);

                            if ((isChecked.ToString() == "Checked") || (isChecked.ToString().ToLower() == "true") || (isChecked.ToString() == "1"))
                            {
                                if (childNode.Cells[colTochange].Appearance.ForeColor == permissionColor)
                                {
                                    isNonPermited = true;
                                    break;
                                }
                            }
                        }

                        if (isNonPermited) { break; }

                        object isChecked1 = node.GetCellValue(_colName);
                        if ((isChecked1.ToString() == "Checked") || (isChecked1.ToString().ToLower() == "true") || (isChecked1.ToString() == "1"))
                        {
                            if (node.Cells[colTochange].Appearance.ForeColor == permissionColor)
                            {
                                isNonPermited = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        object isChecked = node.GetCellValue(_colName);

                        if ((isChecked.ToString() == "Checked") || (isChecked.ToString().ToLower() == "true") || (isChecked.ToString() == "1"))
                        {
                            if (node.Cells[colTochange].Appearance.ForeColor == permissionColor)
                            {
                                isNonPermited = true;
                                break;
                            }
                        }
                    }
                }
            }

            return isNonPermited;
        }
    }
}
