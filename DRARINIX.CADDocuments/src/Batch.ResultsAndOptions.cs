/*
 * Drives the results and output-option side of the Batch wizard. Worker threads push each work
 * item's status into a progress bar hosted in processListView and read it back, and both calls are
 * marshalled onto the UI thread. When a run ends, the buttons switch to summary mode and, except
 * on the direct CATIAV5-to-STEP path, the time and each file's status and log path are written
 * into m_ProcessManager.m_LogFileDoc. InitEsBatchLogXML loads that document from the embedded
 * BatchSummary.xml, and the embedded XSLT turns it into the HTML summary. The output-type handlers
 * set m_FileTypeEnum, which IsDirectTransReqdToSTEP and IsMultiFileProcessingAvailable then read
 * to pick the processing path.
 */
using Infragistics.Documents.Excel;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Web;

using System.Xml;

using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Shared;

using System.Xml.Xsl;
using System.Xml.XPath;
using System.IO;

using DRARINIX;
using UnifiedInterop;

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// This class implements the Ensuite Batch UI
    /// </summary>
    public partial class Batch : DocumentBase, ICCEProgressDialog, IUIElementCreationFilter
    {
        #region Methods

        #region DocumentBase methods
        /// <summary>
        ///  [Common]
        ///   This method will handle updating the BatchProgress Bar
        /// </summary>
        /// <param Name="Item">Batch Work Item</param>
        /// <param Name="color">Processing Color</param>
        /// <param Name="StatusText">Status of Work Item</param>
        /// <param Name="OutputLogFilePath">Work Items Output Log File</param>
        public void UpdateProgressBarInfo(ListViewItem Item, System.Drawing.Color color, string StatusText, string OutputLogFilePath)
        {
            // Check object is not disposed.
            if (IsDisposed)
            {
                // Returning before touching processListView means a late worker update after the
                // form is gone does nothing instead of marshalling onto a disposed control.
                return;
            }

            // Called from worker threads, so the control decides whether the update has to be
            // marshalled onto the thread that created it.
            if (processListView.InvokeRequired)
            {
                // Invoke is synchronous: the calling worker waits until the UI thread has run this
                // same method again, where InvokeRequired is false and the else branch applies the
                // update.
                UpdateProgressBarInfoDelegate upbicb = new UpdateProgressBarInfoDelegate(UpdateProgressBarInfo);
                processListView.Invoke(upbicb, new object[] { Item, color, StatusText, OutputLogFilePath });
            }
            else
            {
                // Any exception in the update is swallowed and the update is dropped, for example
                // when the row has fewer than five sub-items or column 4 is not a
                // DRARINIXControlListViewSubItem.
                try
                {
                    // Check object is not disposed.
                    if (IsDisposed)
                    {
                        // Checked again because the form can be disposed between the first check
                        // and the moment the marshalled call actually runs on the UI thread.
                        return;
                    }

                    // Stays null unless column 3 really hosts an UltraProgressBar, so the styling
                    // block below is skipped rather than failing.
                    UltraProgressBar progressBar = null;
                    // Column 3 of each row hosts the progress bar control. If that sub-item is not
                    // a DRARINIXControlListViewSubItem, or hosts another control, the bar is left
                    // untouched but the log link below is still set.
                    DRARINIXControlListViewSubItem subItem = Item.SubItems[3] as DRARINIXControlListViewSubItem;
                    if (subItem != null)
                    {
                        progressBar = subItem.GetControl as UltraProgressBar;
                    }

                    if (progressBar != null)
                    {
                        // Setting the property FillAppearance to white
                        progressBar.FillAppearance.BackColor = Color.White;
                        // The status colour is used for both the fill and the caption, so the
                        // bar's text carries the colour while the fill background stays white.
                        progressBar.FillAppearance.ForeColor = color;
                        progressBar.Appearance.ForeColor = color;
                        // The bar's Text is the only place the status string is kept, and
                        // GetTranslationResult reads it back from here.
                        progressBar.Text = StatusText;
                        // Refresh repaints at once, so the new status shows while the worker is
                        // still running.
                        progressBar.Refresh();
                    }

                    // A terminated item gets no log link. Any other status, "Failed" included,
                    // turns column 4 into a "View" link; for example, "Failed" gives a red "View"
                    // whose Name is the log path.
                    if (StatusText != "Terminated")
                    {
                        // Set the output log file path
                        DRARINIXControlListViewSubItem viewSubItem = Item.SubItems[4] as DRARINIXControlListViewSubItem;
                        viewSubItem.Text = "View";
                        if (StatusText == "Failed")
                        {
                            viewSubItem.ForeColor = Color.Red;
                        }
                        // The log path is kept in the sub-item's Name, not its text, so the cell
                        // always reads "View" while still carrying the path.
                        viewSubItem.Name = OutputLogFilePath;
                    }
                }
                catch (Exception)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// This method will get the status of a particular work item.
        /// </summary>
        /// <param Name="Item"></param>
        /// <returns></returns>
        public string GetTranslationResult(ListViewItem Item)
        {
            // Check object is not disposed.
            if (IsDisposed)
            {
                // An empty string here cannot be told apart from a row without a progress bar or a
                // swallowed exception; all three return string.Empty.
                return string.Empty;
            }

            // Same marshalling pattern as UpdateProgressBarInfo: worker threads ask
            // processListView whether they are on its thread.
            if (processListView.InvokeRequired)
            {
                GetTranslationResultDelegate gtrd = new GetTranslationResultDelegate(GetTranslationResult);
                // Invoke returns object, so the result of the UI-thread call is cast back with as;
                // a non-string result becomes null.
                return processListView.Invoke(gtrd, new object[] { Item }) as string;
            }
            else
            {
                // Any exception while reading the row yields string.Empty instead of propagating
                // to the worker.
                try
                {
                    // Check object is not disposed.
                    if (IsDisposed)
                    {
                        return string.Empty;
                    }

                    // Same lookup as in UpdateProgressBarInfo: column 3 must be a
                    // DRARINIXControlListViewSubItem hosting an UltraProgressBar.
                    UltraProgressBar progressBar = null;
                    DRARINIXControlListViewSubItem subItem = Item.SubItems[3] as DRARINIXControlListViewSubItem;
                    if (subItem != null)
                    {
                        progressBar = subItem.GetControl as UltraProgressBar;
                    }

                    if (progressBar != null)
                    {
                        // Returns whatever status text UpdateProgressBarInfo last wrote, such as
                        // "Failed" or "Terminated".
                        return progressBar.Text;
                    }
                }
                catch (Exception)
                {
                    return string.Empty;
                }
                // Reached when column 3 holds no progress bar.
                return string.Empty;
            }
        }

        /// <summary>
        /// Translation Completed - Update Batch UI
        /// </summary>
        public void TranslationCompleted()
        {
            // nextBtn serves as the marshalling target, so a completion signal raised on a worker
            // thread is re-run on the UI thread.
            if (nextBtn.InvokeRequired)
            {
                TransCompletedDelegate tcd = new TransCompletedDelegate(TranslationCompleted);
                // If the button is already disposed the completion is dropped silently, because
                // Invoke on a disposed control would throw.
                if (!nextBtn.IsDisposed)
                {
                    // Synchronous: the caller waits until the UI-thread run of this method has
                    // finished updating the buttons and the log.
                    nextBtn.Invoke(tcd);
                    return;
                }
                return;
            }

            // The wizard buttons change role at the end of a run: Next becomes the summary action
            // and the hidden Prev button reappears as "New Session".
            nextBtn.Text = "View Summary";
            nextBtn.Enabled = true;
            prevBtn.Text = "New Session";
            prevBtn.Visible = true;

            // Passes false, the same value ResetBatch uses when returning to the start page.
            SetParallelProcessingUI(false);

            //Translation completed - Deselect the item if already selected state
            if (processListView != null)
            {
                processListView.SelectedItems.Clear();
                processListView.Refresh();
            }

            // The summary XML is only filled in for the multi-file path; the direct
            // CATIAV5-to-STEP path builds its report separately in OnViewSummaryClick.
            if (!IsDirectTransReqdToSTEP())
            {
                // DateTime.ToString() with no format uses the current culture, so the stored time
                // text differs between machine locales.
                DateTime dt = DateTime.Now;                                   // Read date and time
                string currentDateTime = dt.ToString();
                // The path is relative to the document node, so the loaded template must have a
                // BatchTranslationSummary root with a Time child, or SelectSingleNode returns null
                // and this line throws.
                m_ProcessManager.m_LogFileDoc.SelectSingleNode("BatchTranslationSummary/Time").InnerText = currentDateTime;
                // Runs after the time is stamped, appending each processed file's status and log
                // path to its ItemInfo entry.
                UpdateSummaryXMLTransStatus();
            }
        }

        #region Batch private methods
        /// <summary>
        /// This method checks whether the Direct translation to STEP is required or 
        /// Multi file processing translation are required - basically to invoke the Direct translation method etc
        /// Conditions included here are Direct Translation to STEP available only if the Native file type is CATIAV5
        /// Validate Body is not checked - if checked it should go via the Multifile processing mechanism
        /// </summary>
        /// <returns> Boolean value for whether Direct Translation Conditions are met or not </returns>
        private bool IsDirectTransReqdToSTEP()
        {
            //Conditions included here are Direct Translation to STEP available only if the Native file type is CATIAV5
            //Validate Body is not checked - if checked it should go via the Multifile processing mechanism
            if ((m_InputFileType.CompareTo("CATIAV5") == 0 && (m_FileTypeEnum == OUTPUTFILETYPE.STEP)) && (drarinixValidateBodyCheckBox.Checked == false))
                return true;
            else
                return false;
        }

        /// <summary>
        /// this method checks whether the Multi-File Processing is available or not for a given combination of input/output selection
        /// </summary>
        /// <returns> Boolean value for whether multifile processing is available or not </returns>
        private bool IsMultiFileProcessingAvailable()
        {
            // Checked first so the direct STEP case wins: a CATIAV5 input with STEP output and
            // Validate Body unchecked returns false here even though STEP is in the CATIAV5 list
            // below.
            if (IsDirectTransReqdToSTEP())
                return false;

            // ToLower makes this match case-insensitive, unlike the exact "CATIAV5" comparison in
            // IsDirectTransReqdToSTEP.
            switch (m_InputFileType.ToLower())
            {
                case "catiav5":
                    // The same ten output types are accepted here as for the group of inputs
                    // below; only the input name decides which case is taken.
                    if (m_FileTypeEnum == OUTPUTFILETYPE.PARASOLIDBINARY || m_FileTypeEnum == OUTPUTFILETYPE.PARASOLIDTEXT || m_FileTypeEnum == OUTPUTFILETYPE.STLB || m_FileTypeEnum == OUTPUTFILETYPE.STLT || m_FileTypeEnum == OUTPUTFILETYPE.VDA
                        || m_FileTypeEnum == OUTPUTFILETYPE.STEP || m_FileTypeEnum == OUTPUTFILETYPE.IGES || m_FileTypeEnum == OUTPUTFILETYPE.SOLIDWORKS
                        || m_FileTypeEnum == OUTPUTFILETYPE.UNIGRAPHICS || m_FileTypeEnum == OUTPUTFILETYPE.CATIAV5)
                        return true;
                    else
                        return false;
                // These eight inputs share one output list, which falls through to the case at
                // "solidworks".
                case "inventor":
                case "solidedge":
                case "parasolid":
                case "proengineer":
                case "unigraphics":
                case "iges":
                case "step":
                case "solidworks":
                    if (m_FileTypeEnum == OUTPUTFILETYPE.PARASOLIDBINARY
                        || m_FileTypeEnum == OUTPUTFILETYPE.PARASOLIDTEXT
                        || m_FileTypeEnum == OUTPUTFILETYPE.STLB
                        || m_FileTypeEnum == OUTPUTFILETYPE.STLT
                        || m_FileTypeEnum == OUTPUTFILETYPE.VDA
                        || m_FileTypeEnum == OUTPUTFILETYPE.STEP
                        || m_FileTypeEnum == OUTPUTFILETYPE.IGES
                        || m_FileTypeEnum == OUTPUTFILETYPE.SOLIDWORKS
                        || m_FileTypeEnum == OUTPUTFILETYPE.UNIGRAPHICS
                        || m_FileTypeEnum == OUTPUTFILETYPE.CATIAV5)
                        return true;
                    else
                        return false;
                // Any input type not listed above has no multi-file processing, whatever the
                // output type.
                default:
                    return false;
            }
        }

        /// <summary>
        /// method to delete the node and its Data       
        /// </summary>
        /// <param Name="node"></param>
        private void DeleteTreeData(DRARINIXTreeNode node)
        {
            // Recursion only descends under FILENODE nodes; other node types have only their own
            // data deleted.
            if (node != null && node.GetNodeType() == NODETYPE.FILENODE)
            {
                // Children are handled depth-first before the node's own data, so a file node's
                // subtree is emptied before the file node itself.
                for (int iIndex = 0; iIndex < node.Nodes.Count; iIndex++)
                {
                    DeleteTreeData(node.Nodes[iIndex] as DRARINIXTreeNode);
                }
            }
            // A null node, or one not implementing ITreeNodeInterface, makes as yield null, so the
            // call does nothing for it.
            ITreeNodeInterface iface = node as ITreeNodeInterface;
            if (iface != null)
            {
                iface.DeleteNodeData();
            }
            node = null;
        }
        #endregion

        /// <summary>
        ///  This method will generate the Exchange batch summary HTML report. 
        ///  [Common]
        /// </summary>
        private void OnViewSummaryClick()
        {
            string outHtml = null;

            // Direct CATIAV5-to-STEP runs skip the XML log and use their own report builder. All
            // other runs transform m_LogFileDoc through the embedded XSLT.
            if (IsDirectTransReqdToSTEP())
                outHtml = GetBatchReportInHTML(); // Generating new Formatted HTML Summary Report for only STEP batch translation  
            else
                outHtml = GenerateHTMLReport(m_ProcessManager.m_LogFileDoc);   //Generating Formatted HTML Summary Report

            // The report goes to the user's temp folder under a name built from GetTimestamp().
            string path = Path.GetTempPath() + "Batch Summary_" + GetTimestamp() + ".html";
            // A failed write is swallowed, and the document below is still created with the path
            // that was not written.
            try
            {
                File.WriteAllText(path, outHtml);
            }
            catch (Exception) { }

            // The path and the summary-report state are passed to CreateDocument so the HTML opens
            // as a formatted summary document.
            IDocument doc = MainApplication.CreateDocument(DOCUMENTTYPE.FORMAT, new object[] { path, DOCUMENTSTATE.FORMAT_SUMMARYREPORT });

            // CreateDocument may return null, in which case no window is added.
            if (doc != null)
                AddDocument(doc);                                                // Open Summary Report in MDI window
        }

        /// <summary>
        /// Replaces the batch log with a fresh copy of the embedded BatchSummary.xml template, so
        /// per-file entries and the time are added to a clean document each run.
        /// </summary>
        private void InitEsBatchLogXML()
        {
            //  Open the XML file that contains all the Exchange product and file extension information.

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(this.GetType());
            // GetManifestResourceName resolves the short file name to the assembly's full manifest
            // resource name, which GetManifestResourceStream needs.
            string manifestResource = GeneralUtility.GetManifestResourceName(assembly, "BatchSummary.xml");

            Stream resourceStream = assembly.GetManifestResourceStream(manifestResource);

            // A new XmlDocument is assigned, so any log left from an earlier run is discarded
            // rather than merged.
            m_ProcessManager.m_LogFileDoc = new XmlDocument();
            m_ProcessManager.m_LogFileDoc.Load(resourceStream);
            // m_LogRootNode is the template's root element; the NoOfParallelProcess lookup below
            // is relative to it.
            m_ProcessManager.m_LogRootNode = m_ProcessManager.m_LogFileDoc.DocumentElement;
            m_ProcessManager.m_LogRootNode.SelectSingleNode("NoOfParallelProcess").InnerText = "4"; // So that it is consistent with Parallel Process list processed result log
        }

        /// <summary>
        /// Create an HTML report from an Exchange log file
        /// </summary>
        /// <param Name="TranslationXMLDoc"></param>
        /// <returns></returns>
        private string GenerateHTMLReport(XmlDocument TranslationXMLDoc)
        {
            // The stylesheet is embedded in the same assembly as the log template, so the two ship
            // together.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(this.GetType());
            string manifestResource = GeneralUtility.GetManifestResourceName(assembly, "BatchSummary.xslt");

            Stream resourceStream = assembly.GetManifestResourceStream(manifestResource);

            XmlDocument _xsltDoc = new XmlDocument();
            _xsltDoc.Load(resourceStream);

            // The first argument disables the XSLT document() function and the second enables
            // embedded script blocks in the stylesheet.
            XsltSettings _xsltSettings = new XsltSettings(false, true);

            XslCompiledTransform _xslt = new XslCompiledTransform();
            // XmlUrlResolver lets the stylesheet resolve any xsl:import or xsl:include references
            // while it is compiled.
            _xslt.Load(_xsltDoc, _xsltSettings, new XmlUrlResolver());

            // GetTempFileName creates an empty file on disk, which the writer then overwrites with
            // the transform output.
            string tempFileName = Path.GetTempFileName();
            StreamWriter _htmlWriter = new StreamWriter(tempFileName);

            XsltArgumentList _xslparams = new XsltArgumentList();

            // The empty argument list means the stylesheet runs with its default parameter values.
            _xslt.Transform(TranslationXMLDoc, _xslparams, _htmlWriter);

            // Closing flushes the writer, so the full HTML is on disk before it is read back.
            _htmlWriter.Close();

            // The output is read back into memory and the temporary file removed, so only the
            // returned string remains.
            StreamReader sr = new StreamReader(tempFileName);
            string output = sr.ReadToEnd();
            sr.Close();
            File.Delete(tempFileName);

            return output;
        }

        /// <summary>
        /// This method will update the Log Summary XML file with Translation Status.
        /// </summary>
        private void UpdateSummaryXMLTransStatus()
        {
            // Part files are updated first, then assembly files, using the same matching rules.
            foreach (CADFileProcess CADFileProcItem in m_ProcessManager.m_PartCADFileProcessList)
            {
                string inputCADFile = CADFileProcItem.InputCADFilePath;

                // The input path is embedded in an XPath string delimited by single quotes, so an
                // apostrophe would end the literal early. Both apostrophes and ampersands are
                // removed before the query; for example, a'b&c.prt is searched as abc.prt.
                if (inputCADFile.Contains("'") || inputCADFile.Contains("&"))
                {
                    inputCADFile = inputCADFile.Replace("'", "");
                    inputCADFile = inputCADFile.Replace("&", "");
                }

                // The match is on the full text of an InputFile element under any ItemInfo, so it
                // only succeeds if the log stored the path in the same stripped form.
                string xpath = "//BatchTranslationSummary/TranslationItems/ItemInfo/InputFile[. = '" + inputCADFile + "']";
                // SelectSingleNode returns only the first matching InputFile, so if several
                // ItemInfo entries share a path only the first one is updated.
                XmlNode inputCADFileNode = m_ProcessManager.m_LogFileDoc.SelectSingleNode(xpath);
                if (inputCADFileNode != null)
                {
                    XmlNode itemInfoNode = inputCADFileNode.ParentNode;
                    // After matching on the stripped text, the element is set back to the real
                    // path, so the report shows the path with its apostrophes and ampersands.
                    inputCADFileNode.InnerText = CADFileProcItem.InputCADFilePath;
                    // New TranslationStatus and OutputLogFile children are appended, not replaced,
                    // so each call adds another pair to the matched ItemInfo.
                    XmlNode cadTransNode = m_ProcessManager.m_LogFileDoc.CreateElement("TranslationStatus");
                    cadTransNode.InnerText = CADFileProcItem.TranslationStatus;
                    itemInfoNode.AppendChild(cadTransNode);

                    XmlNode outputLogNode = m_ProcessManager.m_LogFileDoc.CreateElement("OutputLogFile");
                    outputLogNode.InnerText = CADFileProcItem.OutputLogFilePath;
                    itemInfoNode.AppendChild(outputLogNode);
                }
            }

            // Assembly entries go through the same strip, match, restore and append sequence as
            // the part entries above.
            foreach (CADFileProcess CADFileProcItem in m_ProcessManager.m_AssemblyCADFileProcessList)
            {
                string inputCADFile = CADFileProcItem.InputCADFilePath;
                // Apostrophes and ampersands are stripped here too, so assembly paths match the
                // log under the same rule as part paths.
                if (inputCADFile.Contains("'") || inputCADFile.Contains("&"))
                {
                    inputCADFile = inputCADFile.Replace("'", "");
                    inputCADFile = inputCADFile.Replace("&", "");
                }

                string xpath = "//BatchTranslationSummary/TranslationItems/ItemInfo/InputFile[. = '" + inputCADFile + "']";
                XmlNode inputCADFileNode = m_ProcessManager.m_LogFileDoc.SelectSingleNode(xpath);
                if (inputCADFileNode != null)
                {
                    XmlNode itemInfoNode = inputCADFileNode.ParentNode;
                    inputCADFileNode.InnerText = CADFileProcItem.InputCADFilePath;
                    XmlNode cadTransNode = m_ProcessManager.m_LogFileDoc.CreateElement("TranslationStatus");
                    cadTransNode.InnerText = CADFileProcItem.TranslationStatus;
                    itemInfoNode.AppendChild(cadTransNode);

                    XmlNode outputLogNode = m_ProcessManager.m_LogFileDoc.CreateElement("OutputLogFile");
                    outputLogNode.InnerText = CADFileProcItem.OutputLogFilePath;
                    itemInfoNode.AppendChild(outputLogNode);
                }
            }

        }

        #region UI - Private Methods

        /// <summary>
        /// This method will reset the batch.
        /// </summary>
        private void ResetBatch()
        {
            // Rebuilds the header markup with headingImage as the image data next to a bold "Batch
            // Translation" title.
            headerLabel.Value = "<img style='margin:auto 5px; float:Left;' data='" + headingImage + "'/><span style=\"font-family:Arial; font-weight:bold; font-size:16pt;\"><span style=\"color:Black;\">Batch Translation</span></span>";

            // Both the selection strings and the output enum are cleared, so nothing from the
            // previous session carries into the option handlers.
            iputFileType = string.Empty;
            outputFileType = string.Empty;

            selectedInputType = null;
            selectedOutputType = null;

            m_FileTypeEnum = OUTPUTFILETYPE.None;

            // Both type trees are emptied before PopulateInputFileTypeList refills the input tree
            // below.
            inputFileTypeTree.Nodes.Clear();
            outputFileTypeTree.Nodes.Clear();

            outputTabControl.SelectedTab = outputTabControl.Tabs[0];
            inputTabControl.SelectedTab = inputTabControl.Tabs[0];

            // A height of 0 collapses the container panel until a new selection sizes it again.
            containerPanel.Height = 0;

            PopulateInputFileTypeList();
            // Check boxes go back to the values in the load settings. SetInputOption then also
            // rebuilds the representation list from m_InputFileType, which this method does not
            // clear.
            SetInputOption(LoadSettings.m_LoadSettings.loadCADSettings.Solids,
                LoadSettings.m_LoadSettings.loadCADSettings.Sheets,
                LoadSettings.m_LoadSettings.loadCADSettings.Wireframe,
                LoadSettings.m_LoadSettings.loadCADSettings.Points,
                LoadSettings.m_LoadSettings.loadCADSettings.ProcessHiddenEntities);

            SetParallelProcessingUI(false);

            // Restores the first-page state: Prev hidden, Next shown as "Next >>" and disabled
            // until a selection is made.
            prevBtn.Text = "<< Prev";
            prevBtn.Visible = false;
            nextBtn.Text = "Next >>";
            nextBtn.Enabled = false;

            overwriteCheckBox.Checked = false;
            assmFolderChckBox.Checked = false;

            // Both the check box and the stored batch setting are cleared, so they cannot disagree
            // when the next session starts.
            UseExistingCompFilesCheckBox.Checked = false;
            BatchSettings.m_BatchSettings.b_UseExistingCompFiles = false;
            UseExistCompInfoLabel.Visible = false;

            // Moves the tab control one tab back from the current tab.
            batchTabControl.PerformAction(UltraTabControlAction.SelectPreviousTab);

            // Removing a new delegate works because delegates compare equal by target and method;
            // removing one that was never added does nothing.
            processListView.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.processListView_MouseDown);
            processListView.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.processListView_MouseMove);

            // The process manager is reset last, after the UI has been returned to its start
            // state.
            m_ProcessManager.Reset();
        }

        /// <summary>
        /// This method will set the options based on the input selection
        /// </summary>
        private void SetInputOptions(String m_fileType)
        {
            // The match is case-sensitive and uses the exact spellings below, including
            // "ProENGINEER". Any other type leaves the hidden-entity check box's Enabled state as
            // it was.
            switch (m_fileType)
            {
                case "PARASOLID":
                case "INVENTOR":
                case "CGR":
                case "STL":
                    drarinixProcesshiddenentityCheckBox.Enabled = false;
                    break;
                case "UNIGRAPHICS":
                case "ProENGINEER":
                case "CATIAV4":
                case "CATIAV5":
                case "IGES":
                case "STEP":
                case "SOLIDWORKS":
                case "JT":
                    drarinixProcesshiddenentityCheckBox.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// The representation combo is shown and filled only for a CATIAV5 input; for any other
        /// input it and its label are hidden.
        /// </summary>
        private void ShowHideRepresentations()
        {
            // Cleared on every call so repeated calls do not pile up duplicate entries.
            RepresentationComboBox.Items.Clear();
            // The comparison is case-sensitive, so only the exact string "CATIAV5" shows the
            // representations.
            if (string.Compare(m_InputFileType, "CATIAV5") == 0)
            {
                RepresentationComboBox.Visible = true;
                RepresentationLabel.Visible = true;
                // Items carry values 1 to 5, and index 0 selects "Default".
                RepresentationComboBox.Items.Add(1, "Default");
                RepresentationComboBox.Items.Add(2, "Double");
                RepresentationComboBox.Items.Add(3, "Single");
                RepresentationComboBox.Items.Add(4, "Envelope");
                RepresentationComboBox.Items.Add(5, "Exact Solid");
                RepresentationComboBox.SelectedIndex = 0;
            }
            else
            {
                RepresentationComboBox.Visible = false;
                RepresentationLabel.Visible = false;
            }

        }

        /// <summary>
        /// This method will hide/show various controls 
        /// </summary>
        private void InitializeOutputOptionGB(String m_fileType)
        {
            // Every option row is hidden and emptied first, so only the rows set in the matching
            // case below end up visible.
            SetInitialVisibilityStateforOutputUIControls();
            // With null the method returns after hiding the controls, leaving m_FileTypeEnum at
            // its previous value.
            if (m_fileType == null)
                return;

            switch (m_fileType)
            {
                case "PARASOLID":
                    drarinixFirstLabel.Visible = true;
                    drarinixFirstLabel.Text = "Version";
                    drarinixFirstComboBox.Visible = true;
                    FillVersionInfo();

                    // The enum comes from selectedOutputType: one containing "x_t" gives
                    // PARASOLIDTEXT, anything else gives PARASOLIDBINARY.
                    if (selectedOutputType.Contains("x_t"))
                        m_FileTypeEnum = OUTPUTFILETYPE.PARASOLIDTEXT;
                    else
                        m_FileTypeEnum = OUTPUTFILETYPE.PARASOLIDBINARY;
                    break;
                case "UNIGRAPHICS":
                    drarinixFirstLabel.Visible = true;
                    drarinixFirstLabel.Text = "Version";
                    drarinixSecondLabel.Visible = true;
                    drarinixSecondLabel.Text = "Units";
                    drarinixFirstComboBox.Visible = true;
                    FillVersionInfo();
                    drarinixSecondComboBox.Visible = true;
                    // Unit values 1 and 2 map to MM and INCH, with MM preselected at index 0.
                    drarinixSecondComboBox.Items.Add(1, "MM");
                    drarinixSecondComboBox.Items.Add(2, "INCH");
                    drarinixSecondComboBox.SelectedIndex = 0;
                    m_FileTypeEnum = OUTPUTFILETYPE.UNIGRAPHICS;
                    break;
                case "CATIAV4":
                    drarinixFirstLabel.Visible = true;
                    drarinixFirstLabel.Text = "Units";
                    drarinixSecondLabel.Visible = true;
                    drarinixSecondLabel.Text = "Model Dimension";
                    drarinixFirstComboBox.Visible = true;
                    drarinixFirstComboBox.Items.Add(1, "MM");
                    drarinixFirstComboBox.Items.Add(2, "INCH");
                    drarinixFirstComboBox.SelectedIndex = 0;
                    drarinixSecondComboBox.Visible = true;
                    drarinixSecondComboBox.Items.Clear();
                    drarinixSecondComboBox.Items.Add(1, "10000 (MM)");
                    drarinixSecondComboBox.Items.Add(2, "5000 (MM)");
                    drarinixSecondComboBox.Items.Add(3, "2000 (MM)");
                    drarinixSecondComboBox.SelectedIndex = 0;
                    // A selectedOutputType containing "exp" gives CATIAV4EXPORT; any other gives
                    // CATIAV4MODEL.
                    if (selectedOutputType.Contains("exp"))
                        m_FileTypeEnum = OUTPUTFILETYPE.CATIAV4EXPORT;
                    else
                        m_FileTypeEnum = OUTPUTFILETYPE.CATIAV4MODEL;
                    break;
                case "CATIAV5":
                    drarinixFirstLabel.Visible = true;
                    drarinixFirstLabel.Text = "Version";
                    drarinixFirstComboBox.Visible = true;
                    FillVersionInfo();
                    m_FileTypeEnum = OUTPUTFILETYPE.CATIAV5;
                    break;
                case "ACIS":
                    drarinixFirstLabel.Visible = true;
                    drarinixFirstLabel.Text = "Version";
                    drarinixFirstComboBox.Visible = true;
                    FillVersionInfo();
                    m_FileTypeEnum = OUTPUTFILETYPE.ACIS;
                    break;
                case "IGES":
                    drarinixFirstLabel.Visible = true;
                    drarinixFirstLabel.Text = "Version";
                    drarinixSecondLabel.Visible = true;
                    drarinixSecondLabel.Text = "Units";
                    drarinixThirdLabel.Text = "Trim Option";
                    drarinixFourthLabel.Visible = true;
                    drarinixFourthLabel.Text = "Solid As";
                    drarinixFirstComboBox.Visible = true;
                    FillVersionInfo();
                    drarinixSecondComboBox.Visible = true;
                    drarinixSecondComboBox.Items.Add(1, "MM");
                    drarinixSecondComboBox.Items.Add(2, "INCH");
                    drarinixSecondComboBox.SelectedIndex = 0;
                    drarinixThirdComboBox.Items.Clear();
                    drarinixThirdComboBox.Items.Add(1, "UV");
                    drarinixThirdComboBox.Items.Add(2, "XYZ");
                    drarinixThirdComboBox.SelectedIndex = 0;
                    drarinixFourthComboBox.Visible = true;
                    drarinixFourthComboBox.Items.Add(1, "MSBO");
                    drarinixFourthComboBox.Items.Add(2, "Trimmed Surfaces");
                    drarinixFourthComboBox.SelectedIndex = 0;
                    m_FileTypeEnum = OUTPUTFILETYPE.IGES;
                    break;
                case "SOLIDWORKS":
                    drarinixFirstLabel.Visible = true;
                    drarinixFirstLabel.Text = "Version";
                    drarinixFirstComboBox.Visible = true;
                    FillVersionInfo();
                    m_FileTypeEnum = OUTPUTFILETYPE.SOLIDWORKS;
                    break;
                case "STEP":
                    drarinixFirstLabel.Visible = true;
                    drarinixFirstLabel.Text = "Format";
                    drarinixFirstComboBox.Visible = true;
                    FillVersionInfo();

                    // The Validate Body option only appears for a CATIAV5 input. It is placed on
                    // the unused second row, and IsDirectTransReqdToSTEP reads its state.
                    if (m_InputFileType.CompareTo("CATIAV5") == 0)
                    {
                        drarinixValidateBodyCheckBox.Visible = true;
                        drarinixValidateBodyCheckBox.Location = drarinixSecondLabel.Location;
                    }
                    // With a CATIAV5 input and Validate Body left unchecked, this value makes
                    // IsDirectTransReqdToSTEP return true.
                    m_FileTypeEnum = OUTPUTFILETYPE.STEP;
                    break;
                case "CGR":
                    drarinixFirstLabel.Visible = true;
                    drarinixFirstLabel.Text = "Version";
                    drarinixFirstComboBox.Visible = true;
                    FillVersionInfo();
                    m_FileTypeEnum = OUTPUTFILETYPE.CGR;
                    break;
                // These output types set only the enum; their option rows stay hidden from the
                // reset above.
                case "STLB":
                    m_FileTypeEnum = OUTPUTFILETYPE.STLB;
                    break;
                case "STLT":
                    m_FileTypeEnum = OUTPUTFILETYPE.STLT;
                    break;
                case "JTG":
                    drarinixFirstLabel.Visible = true;
                    drarinixFirstLabel.Text = "Version";
                    drarinixFirstComboBox.Visible = true;
                    FillVersionInfo();
                    m_FileTypeEnum = OUTPUTFILETYPE.JTG;
                    break;
                case "JTV":
                    drarinixFirstLabel.Visible = true;
                    drarinixFirstLabel.Text = "Version";
                    drarinixFirstComboBox.Visible = true;
                    FillVersionInfo();
                    m_FileTypeEnum = OUTPUTFILETYPE.JTV;
                    break;
                case "PDF3D":
                    m_FileTypeEnum = OUTPUTFILETYPE.PDF3D;
                    break;
                case "VDA":
                    m_FileTypeEnum = OUTPUTFILETYPE.VDA;
                    break;
                case "DWF":
                    m_FileTypeEnum = OUTPUTFILETYPE.DWF;
                    break;
                case "DWFX":
                    m_FileTypeEnum = OUTPUTFILETYPE.DWFX;
                    break;
                case "OBJ":
                    m_FileTypeEnum = OUTPUTFILETYPE.OBJ;
                    break;
                case "GLTF":
                    m_FileTypeEnum = OUTPUTFILETYPE.GLTF;
                    break;
                case "GLB":
                    m_FileTypeEnum = OUTPUTFILETYPE.GLB;
                    break;

                // An unknown output type gives None, which IsMultiFileProcessingAvailable reports
                // as unavailable for every input.
                default:
                    m_FileTypeEnum = OUTPUTFILETYPE.None;
                    break;
            }
        }

        /// <summary>
        /// Hides all four label and combo rows plus the Validate Body box and empties the four
        /// combos. Enabled states and positions are left as they were.
        /// </summary>
        private void SetInitialVisibilityStateforOutputUIControls()
        {
            drarinixFirstLabel.Visible = false;
            drarinixSecondLabel.Visible = false;
            drarinixThirdLabel.Visible = false;
            drarinixFourthLabel.Visible = false;

            drarinixFirstComboBox.Visible = false;
            drarinixSecondComboBox.Visible = false;
            drarinixThirdComboBox.Visible = false;
            drarinixFourthComboBox.Visible = false;
            drarinixValidateBodyCheckBox.Visible = false;

            drarinixFirstComboBox.Items.Clear();
            drarinixSecondComboBox.Items.Clear();
            drarinixThirdComboBox.Items.Clear();
            drarinixFourthComboBox.Items.Clear();

        }

        /// <summary>
        /// This method will populate the version information for the different types
        /// </summary>
        private void FillVersionInfo()
        {
            // The available versions and the default are both looked up by selectedOutputType, so
            // that field must be set before this runs.
            Dictionary<string, string> FilterVersions = FileDialogs.GetFilterVersions(selectedOutputType);
            String keyDefaultValue = FileDialogs.GetDefaultVersion(selectedOutputType);
            int keyDefaultComboIndex = 0;

            // With no versions, the combo keeps the empty list from the reset and its Enabled
            // state is left unchanged.
            if ((FilterVersions != null) && (FilterVersions.Count > 0))
            {
                // The keys are copied so they can be indexed; their order is the dictionary's
                // enumeration order.
                ArrayList keys = new ArrayList(FilterVersions.Keys);
                for (int i = 0; i < FilterVersions.Count; ++i)
                {
                    // Item values start at 1 while the loop index starts at 0, so the selected
                    // index is one less than the item value.
                    drarinixFirstComboBox.Items.Add(i + 1, keys[i].ToString());

                    // If no key equals the default version, the index stays 0 and the first
                    // version is selected; with three keys where the third matches, SelectedIndex
                    // becomes 2.
                    if (keyDefaultValue == keys[i].ToString())
                    {
                        keyDefaultComboIndex = i;
                    }
                }
                drarinixFirstComboBox.SelectedIndex = keyDefaultComboIndex;

                // A single available version leaves the combo disabled, since there is nothing to
                // choose.
                if (drarinixFirstComboBox.Items.Count > 1)
                    drarinixFirstComboBox.Enabled = true;
                else
                    drarinixFirstComboBox.Enabled = false;

                FilterVersions.Clear();
                FilterVersions = null;
            }
        }

        /// <summary>
        /// Each flag goes straight to its check box. The representation list is then rebuilt for
        /// the current input type.
        /// </summary>
        private void SetInputOption(bool solid, bool sheet, bool wireframe, bool points, bool hidden)
        {
            drarinixSolidCheckBox.Checked = solid;
            drarinixSheetCheckBox.Checked = sheet;
            drarinixWireframeCheckBox.Checked = wireframe;
            drarinixPointsCheckBox.Checked = points;
            drarinixProcesshiddenentityCheckBox.Checked = hidden;
            ShowHideRepresentations();
        }
        #endregion

        #endregion

        #endregion

    }
}
