/*
 * Sends a user-chosen subset of files by mail, by FTP, or by both, through a three-page wizard
 * dialog: page 0 for choosing files and methods, page 1 for FTP progress, page 2 for the result.
 * The caller passes in the paths, the matching documents and the list entries, and SetDlgListView
 * must fill the entries in the same order as the other two lists because one index is shared
 * across all three. On OK, each selected entry becomes one or more output paths; an assembly
 * contributes its child files, zipped when it has more than one. Those paths can then be wrapped
 * into one archive, and the result is mailed through MapiApi, uploaded through FtpApi, or both.
 * Event handlers from both APIs fill two failure lists. The tab-change handler reads those lists
 * to choose the result text and icon, and it clears them again when the user returns to page 0.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using System.Collections;
using System.Collections.Generic;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;
namespace DRARINIX.LorlaLio
{
    
    /// <summary>
    /// Files Send Dialog.
    /// </summary>
    public class DRARINIXSendDialog : LorlaLio.DRARINIXWizard
    {

        #region Constructor

        /// <summary>
        /// Files Send Dialog
        /// Constructor
        /// </summary>
        public DRARINIXSendDialog()
            
        {
            // Every control used in the rest of the constructor and in the handlers is created
            // here, so this call has to come first.
            InitializeComponent();

            // This overrides the 0 by 0 image size set for this list in InitializeComponent, so
            // the per-file icons from SetDlgListView can be shown.
            this.drarinixSelectedFileListView.ViewSettingsList.ImageSize = new System.Drawing.Size(-1, -1);
            // Each send adds its zips to this list and the shown code never removes them, so a
            // later send in the same dialog walks the old paths again; the File.Exists check at
            // cleanup skips the ones already deleted.
            this.m_TemporaryFilesToBeDeleted = new ArrayList();

            // FTP settings
            m_FTPDataSet = new Dictionary<string, String>();
            // The remembered servers and logins from FTPSettings fill both the server combo box
            // and the server-to-login map that the combo handlers read.
            m_FTPSettings = new FTPSettings();
            if (m_FTPSettings.RecentFTPDataCount > 0)
            {
                // An index for which GetRecentFTPData returns false is skipped, so the combo can
                // hold fewer entries than RecentFTPDataCount.
                for (int iNum = 0; iNum < m_FTPSettings.RecentFTPDataCount; iNum++)
                {
                    string server = null;
                    string login = null;
                    if (m_FTPSettings.GetRecentFTPData(iNum, out server, out login))
                    {
                        // Dictionary.Add throws on a duplicate server name, so two remembered
                        // entries with the same server would raise an exception out of the
                        // constructor.
                        m_FTPDataSet.Add(server, login);
                        this.cceftpComboBox.Items.Add(server);
                    }
                }                
                
                // The combo holds Infragistics ValueListItem entries, so the first remembered
                // server is shown through its DisplayText.
                this.cceftpComboBox.Text = (this.cceftpComboBox.Items[0] as ValueListItem).DisplayText;
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// This is the Next button's click handler. The button is labelled "OK" on page 0 and
        /// "&lt;&lt; Prev" on a failed result page, and this handler serves both roles.
        /// </summary>
        private void drarinixOKButton_Click(object sender, System.EventArgs e)
        {
            // After a failed send the result page relabels this button "<< Prev", so the same
            // click handler returns to the first page instead of sending again.
            if(this.drarinixButtonNext.Text == "<< Prev")
            {
                // The failure page set AcceptButton to null, so Enter is tied to this button again
                // before returning.
                AcceptButton = drarinixButtonNext;
                // Selecting the first tab raises SelectedTabChanged with index 0, which restores
                // the "OK" label and clears both failure lists.
                drarinixTabControl1.PerformAction(UltraTabControlAction.SelectFirstTab);
                drarinixTabControl1.Refresh();
                return;
            }
            // The zip name box is enabled only while "Zip the files" is checked. An empty name
            // takes the first selected file's name, so "Bracket.asm" gives "Bracket.zip".
            if (this.drarinixZipFileName.Enabled)
            {
                // SelectedItems[0] needs at least one selected entry. OK is only enabled while the
                // selection is non-empty.
                if (this.drarinixZipFileName.Text.Length <= 0)
                {
                    string zipFileName =
                        Path.GetFileNameWithoutExtension(this.drarinixSelectedFileListView.SelectedItems[0].Text);
                    zipFileName += ".zip";
                    this.drarinixZipFileName.Text = zipFileName;
                }
                else
                {
                    // Any other extension is kept and ".zip" is added after it, so "parts.rar"
                    // becomes "parts.rar.zip" while "Parts.ZIP" is left as it is.
                    string extensionZipName = Path.GetExtension(this.drarinixZipFileName.Text);
                    // Path.GetExtension gives an empty string for a name with no dot, so "Bracket"
                    // becomes "Bracket.zip".
                    if (extensionZipName.Length <= 0)
                        this.drarinixZipFileName.Text += ".zip";
                    else
                        if (String.Compare(extensionZipName, ".zip", true) != 0)
                            this.drarinixZipFileName.Text += ".zip";
                }
            }
            // This collects the paths that are finally mailed or uploaded. An assembly contributes
            // either its single child file or one zip of all its child parts.
            ArrayList outputFilesList = new ArrayList();
            // This is set only when a single selected assembly has already been zipped, so the
            // general zip step below does not wrap that zip again.
            Boolean bAssemblyFiles = false;
            // This builds outputFilesList from the selection. One item and several items are
            // handled separately because only the single-item case can reuse the user's zip name.
            if (this.drarinixSelectedFileListView.SelectedItems != null)
            {
                // With a single selection, a multi-part assembly is zipped under the user's name,
                // and bAssemblyFiles then stops a second zip round.
                if (this.drarinixSelectedFileListView.SelectedItems.Count == 1)
                {
                    // GetAssemblyChildPartFiles fills this list through its out parameter.
                    ArrayList childPartsFilesList = null;

                    // The list item Tag holds the path that SetDlgListView stored. Its position in
                    // m_listViewFileNames is used as an index into m_listDocument and
                    // m_listViewFilePath, so all three lists must be in the same order.
                    int selectedIndexInList = this.m_listViewFileNames.IndexOf(this.drarinixSelectedFileListView.SelectedItems[0].Tag);

                    // A document of type ICADDocument is treated as an assembly. Any other
                    // document is sent as its stored path from m_listViewFilePath.
                    if (this.m_listDocument[selectedIndexInList] is ICADDocument)
                    {
                        //Assembly
                        ((ICADDocument)this.m_listDocument[selectedIndexInList]).GetAssemblyChildPartFiles(out childPartsFilesList);

                        // An assembly with exactly one child file sends that file directly,
                        // without zipping.
                        if (childPartsFilesList.Count == 1)
                            outputFilesList.Add(childPartsFilesList[0].ToString());
                        else
                        {
                            // A multi-part assembly was zipped here, so the archive step further
                            // down is skipped even when zipping is checked.
                            bAssemblyFiles = true;
                            string zipFileName;
                            // With zipping on, the user's zip name is used for the assembly
                            // bundle. Otherwise it is named after the selected item in the temp
                            // folder, and an existing file of that name there is not avoided.
                            if (this.drarinixMailCheckBox.Checked && this.drarinixZipFileName.Text.Length > 0)
                                zipFileName = System.IO.Path.Combine(Path.GetTempPath(), this.drarinixZipFileName.Text);
                            else
                            {
                                // Get the first item for the name if there is more than one
                                string partFileName = Path.GetFileNameWithoutExtension(
                                   this.drarinixSelectedFileListView.SelectedItems[0].Text);
                                // For example, a selected item "Gearbox.asm" becomes "Gearbox.zip"
                                // in the temp folder.
                                zipFileName = System.IO.Path.Combine(Path.GetTempPath(), partFileName + ".zip");
                            }

                            // WriteCompressedFile returns the archive path from ZipApi, or null if
                            // zipping threw.
                            string assemblyPartsZipFile = (String)WriteCompressedFile(zipFileName, childPartsFilesList);

                            outputFilesList.Add((string)assemblyPartsZipFile);
                            // Zips made here are temporary and are removed once both sends have
                            // finished.
                            this.m_TemporaryFilesToBeDeleted.Add((string)(assemblyPartsZipFile));
                        }
                    }
                    else
                        outputFilesList.Add(m_listViewFilePath[selectedIndexInList]);

                }
                else
                {
                    // With several items selected, each assembly gets its own zip named "<first
                    // child>_Assembly", with a numeric suffix if needed so two assemblies never
                    // share a temp file.
                    foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in this.drarinixSelectedFileListView.SelectedItems)
                    {
                        ArrayList childPartsFilesList = null;

                        // The Tag string is looked up in m_listViewFileNames, and its index
                        // selects both the document and the path.
                        int selectedIndexInList = this.m_listViewFileNames.IndexOf(item.Tag);

                        if (this.m_listDocument[selectedIndexInList] is ICADDocument)
                        {
                            //Assembly
                            ((ICADDocument)this.m_listDocument[selectedIndexInList]).GetAssemblyChildPartFiles(out childPartsFilesList);

                            // As in the single-item case, an assembly with one child file sends
                            // that file directly.
                            if (childPartsFilesList.Count == 1)
                                outputFilesList.Add(childPartsFilesList[0].ToString());
                            else
                            {
                                // The archive is named after the first child file, so a first
                                // child "Base.prt" gives "Base_Assembly.zip", or
                                // "Base_Assembly_1.zip" if that name is taken. bAssemblyFiles is
                                // not set in this branch, so with zipping checked these zips are
                                // later wrapped into the one archive as well.
                                string assemblyPartsZipFile = (String)WriteCompressedFile(
                                    GetUniqueZipFilePath(Path.GetFileNameWithoutExtension((String)childPartsFilesList[0]) + "_Assembly"),
                                    childPartsFilesList);

                                outputFilesList.Add((string)assemblyPartsZipFile);
                                this.m_TemporaryFilesToBeDeleted.Add((string)(assemblyPartsZipFile));
                            }
                        }
                        else
                            outputFilesList.Add(m_listViewFilePath[selectedIndexInList]);

                    }
                }
            }

            //if files count is 0 then send all files
            if (outputFilesList.Count.Equals(0))
            {
                // This uses the caller's list itself, not a copy.
                outputFilesList = this.m_listViewFilePath;
            }

            // This stays null unless the archive step below runs and succeeds.
            String zippedFilePath = null;
            // Zipping everything into one archive only happens when a single assembly has not
            // already been bundled. If the zip fails, the null result leaves the unzipped list in
            // place.
            if (!bAssemblyFiles && this.drarinixMailCheckBox.Checked)
            {
                String zippedFile = null;
                // While the name box is enabled, the top of this handler has already filled it. So
                // this branch only runs when the box is empty and disabled, and it then names the
                // zip after the first output file.
                if (this.drarinixZipFileName.Text.Length <= 0)
                    zippedFile = GetUniqueZipFilePath(Path.GetFileNameWithoutExtension((String)outputFilesList[0]));
                else
                {
                   // Unlike GetUniqueZipFilePath, this path is used as typed, even if a file with
                   // that name already sits in the temp folder.
                   zippedFile = System.IO.Path.Combine(Path.GetTempPath(), this.drarinixZipFileName.Text);
                }
                // On failure this returns null, the test below fails, and the unzipped paths are
                // sent as they are.
                zippedFilePath = (String)WriteCompressedFile(zippedFile, outputFilesList);
                if (zippedFilePath != null)
                {
                    this.m_TemporaryFilesToBeDeleted.Add((string)(zippedFilePath));

                    // The list is replaced by the single archive, so both mail and FTP send only
                    // the zip.
                    outputFilesList.Clear();
                    // If outputFilesList is the caller's m_listViewFilePath from the fallback
                    // above, this Clear and Add change the caller's list too.
                    outputFilesList.Add((string)(zippedFilePath));
                }
            }

            // Mail and FTP run one after the other on the UI thread, and both may be chosen
            // together.
            if (this.drarinixMailRecipientCheckBox.Checked)
            {
                // Mail goes first. If it fails and FTP is not checked, SendFilesToMailReceipient
                // switches straight to the result page.
                SendFilesToMailReceipient(outputFilesList);
            }

            if (this.drarinixFtpCheckBox.Checked)
            {
                // ShowNextTab moves from page 0 to the progress page and then runs the whole
                // upload before it returns.
                ShowNextTab(outputFilesList);
            }

            // Cleanup runs after both sends have returned. Delete failures are ignored so that a
            // locked temp file does not stop the dialog.
            foreach (String file in this.m_TemporaryFilesToBeDeleted)
            {
                // The try covers both the existence check and the delete, so an exception from
                // either is swallowed.
                try
                {
                    if (File.Exists(file))
                        File.Delete(file);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// This is the Finish button's click handler. Its label reads "Cancel" on pages 0 and 1 and
        /// "Close" on the result page, and the branches below follow from that.
        /// </summary>
        private void drarinixCancelButton_Click(object sender, System.EventArgs e)
        {
            // During an upload, Cancel only raises the FtpApi cancel flag; the upload loop has to
            // notice it. On the progress page without an active upload, Cancel moves on to the
            // result page instead of closing.
            if ((this.m_ftpApi != null) && (this.m_ftpUploading == true))
            {
                // FtpApi must poll this flag itself. The dialog stays on the progress page until
                // SendFiles returns.
                this.m_ftpApi.m_cancelOperation = true;
            }
            else if (this.drarinixTabControl1.SelectedTab == drarinixTabControl1.Tabs[1])
            {
                // Tabs[1] is the progress page, so SelectNextTab here opens the result page, built
                // from whatever failures have been gathered so far.
                drarinixTabControl1.PerformAction(UltraTabControlAction.SelectNextTab);
                drarinixTabControl1.Refresh();
            }
            else
                Close();
        }

        /// <summary>
        /// List of Files to be sent
        /// </summary>
        public ArrayList ListViewFilePath
        {
            set
            {
                // The list reference is stored as given. It serves as the index-aligned path list
                // and as the fallback when nothing is selected.
                m_listViewFilePath = value;
            }
        }
        /// <summary>
        /// List of documents to be sent
        /// </summary>
        public ArrayList TabDocumentList
        {
            set
            {
                // Each element is either an ICADDocument (an assembly) or something else, and it
                // must sit at the same index as its path in m_listViewFilePath.
                m_listDocument = value;
            }
        }
        /// <summary>
        /// Show Files Send dialog
        /// </summary>
        /// <param name="Parent"></param>
        public void Display(Form Parent)
        {
            // This is shown modally. The Parent argument is not passed as the owner.
            this.ShowDialog();
        }

        /// <summary>
        /// The progress bar and status list are reset and repainted before the upload, because the
        /// upload then blocks the UI thread until it finishes.
        /// </summary>
        private void ShowNextTab(ArrayList outputFilesList)
        {
            // Moving to tab 1 raises SelectedTabChanged case 1, which hides Next and Prev and
            // leaves Cancel as the only button.
            drarinixTabControl1.PerformAction(UltraTabControlAction.SelectNextTab);
            drarinixTabControl1.Refresh();
            // The bar is reset before painting so a leftover value from an earlier run is not
            // shown.
            drarinixFtpProgressBar.Value = 0;
            drarinixTabControl1.Refresh();
            drarinixFtpProgressBar.Refresh(); 
            // Status lines from an earlier upload are removed, so the "Completed" handling starts
            // from an empty list.
            drarinixFtpUploadStatus.Items.Clear();
            drarinixFtpUploadStatus.Refresh();
            // This call blocks until the upload finishes. Progress shows only because the event
            // handlers call Refresh themselves.
            SendFilesThroughFtp(outputFilesList);
        }

        /// <summary>
        ///  SendFilesThroughFtp
        /// </summary>
        /// <param name="outputFilesList"></param> 
        private void SendFilesThroughFtp(ArrayList outputFilesList)
        {
            // Failures from a previous attempt are cleared so the result page shows only this run.
            this.m_ftpFailureSummaryList.Clear();
            // The server, login and password are read from the controls at send time, so edits
            // made after a failed run are used on the retry.
            string server = this.cceftpComboBox.Text;
            string login = this.drarinixLoginBox.Text;
            string password = this.drarinixPasswordBox.Text;

            // Send Files through FTP
            FtpApi ftpApi = new FtpApi(server, login, password);
            // FtpApi reports progress and status through this event, either as a string or as an
            // int percentage.
            ftpApi.uploadEvent +=
                new FtpUploadEvent(ftpApi_uploadEvent);

            // Each failure string FtpApi raises is appended to m_ftpFailureSummaryList, which the
            // result page shows.
            ftpApi.uploadFailureEvent +=
                new UploadProblemEvent(ftpApi_uploadFailureEvent);

            // The field keeps the instance only while uploading, so Cancel can reach it.
            m_ftpApi = ftpApi;
            // While this flag is true, the Cancel handler sets the cancel flag on m_ftpApi instead
            // of changing pages.
            m_ftpUploading = true;

            // This text stays until ftpApi_uploadEvent receives "Server Connected".
            this.drarinixLabel6.Text = "Connecting to server...";
            // The status widgets stay disabled until FtpApi reports "Server Connected".
            this.drarinixFtpUploadStatus.Enabled = false;
            this.drarinixFtpProgressBar.Enabled = false;
            this.drarinixTabControl1.Refresh();

            try
            {
                // An exception from SendFiles is replaced by one generic failure line. Any
                // failures already raised through the event stay in the list.
                ftpApi.SendFiles(outputFilesList);
            }
            catch
            {
                string str = "Problem in uploading files";
                this.m_ftpFailureSummaryList.Add(str);
            }

            // This lets pending paint and progress messages run before the result page is chosen.
            System.Windows.Forms.Application.DoEvents();

            // The flag and the reference are cleared together, so a later Cancel click falls
            // through to the page-change or Close branches.
            m_ftpUploading = false;
            m_ftpApi = null;

            // The bar is forced to 100 only on a run with no failures, because the last reported
            // percentage may be lower.
            if (m_ftpFailureSummaryList.Count == 0)
            {
                // For example, an upload that last reported 96 with no failures is shown as 100.
                drarinixFtpProgressBar.Value = 100;
                drarinixFtpProgressBar.Refresh();
            }
            // From the progress page this opens the result page, and case 2 of SelectedTabChanged
            // builds the summary there.
            drarinixTabControl1.PerformAction(UltraTabControlAction.SelectNextTab);
            drarinixTabControl1.Refresh();
        }

        private void ftpApi_uploadFailureEvent(string str)
        {
            // Failures are kept in arrival order, and SetLebelText prints them with the prefix
            // "Ftp   - ".
            this.m_ftpFailureSummaryList.Add(str);
        }

        /// <summary>
        /// The payload is either a status string or an int percentage.
        /// </summary>
        private void ftpApi_uploadEvent(object ob)
        {
            // A string payload is either the connect notice, the word "Completed", or a status
            // line such as a file name.
            if(ob is string)
            {
                string str = ob.ToString();
                if (str.Equals("Server Connected"))
                {
                    // The status list and bar become usable only once the connection is reported.
                    this.drarinixLabel6.Text = "Ftp upload status";
                    this.drarinixFtpUploadStatus.Enabled = true;
                    this.drarinixFtpProgressBar.Enabled = true;
                    this.drarinixTabControl1.Refresh();
                    return;
                }
                // "Completed" refers to the file whose name was added last. That line is replaced
                // with the same text plus " - Completed", so the list must not be empty when this
                // arrives.
                if (str.Equals("Completed"))
                {
                    // The index is Count - 1, so this expects at least one earlier status line in
                    // the list.
                    int prevItemIndx = this.drarinixFtpUploadStatus.Items.Count - 1;
                    String itemTxt = this.drarinixFtpUploadStatus.Items[prevItemIndx].Text + "     - Completed";
                    drarinixFtpUploadStatus.Items.RemoveAt(prevItemIndx);
                    // A new item is built with the extended text and added at the end, so the
                    // completed line stays last.
                    UltraListViewItem completedItem = new UltraListViewItem(itemTxt, (UltraListViewSubItem[])null);
                    drarinixFtpUploadStatus.Items.Add(completedItem);
                }
                else
                {
                    UltraListViewItem item = new UltraListViewItem(str, (UltraListViewSubItem[])null);
                    // A status line is added only when the list does not already report containing
                    // the new item.
                    if (!drarinixFtpUploadStatus.Items.Contains(item))
                    {
                        drarinixFtpUploadStatus.Items.Add(item);
                    }
                }
                this.drarinixFtpUploadStatus.Refresh();
            }
            // Values above 100 are ignored so the progress bar is never pushed past its range.
            if (ob is int)
            {
                // A value of 100 or below is shown as it is. A higher value leaves the bar
                // unchanged but still repaints.
                int progressCount = (int)ob;
                if (progressCount <= 100)
                    this.drarinixFtpProgressBar.Value = progressCount;
                this.drarinixTabControl1.Refresh();
                this.drarinixFtpProgressBar.Refresh();
            }
        }

        /// <summary>
        ///    SendFilesToMailReceipient
        /// </summary>
        /// <param name="outputFilesList"></param>
        private void SendFilesToMailReceipient(ArrayList outputFilesList)
        {
            // Only this run's mail results are shown, because earlier ones are dropped here.
            this.m_mailFailureSummaryList.Clear();
            ArrayList mailToList = new ArrayList();

            if (this.drarinixMailToBox.Text != null && !string.IsNullOrEmpty(this.drarinixMailToBox.Text))
            {
                string inPutReceipientList = this.drarinixMailToBox.Text;

                char[] separatorChars = {
                    ',',' ',';'
                    };
                // Commas, spaces and semicolons all split recipients, so "a@x; b@y" gives "a@x",
                // "", "b@y", and the empty piece is dropped below.
                string[] splittedRecipientList = inPutReceipientList.Split(separatorChars);

                foreach (string mailRecipients in splittedRecipientList)
                {
                    if (mailRecipients.Length > 0)
                        mailToList.Add(mailRecipients);
                }
            }

            // Each send creates a new MapiApi instance with its own event subscription.
            MapiApi mapiApi = new MapiApi();
            // With no recipients the list is left unset. MapiApi then decides who the mail goes
            // to.
            if (mailToList.Count != 0)
                mapiApi.MailToList = mailToList;

            // The result page treats a list holding only "The message was successfully sent" as
            // success, so MapiApi can report success through this failure event.
            mapiApi.uploadFailureEvent +=
                new UploadProblemEvent(mapiApi_uploadFailureEvent);

            try
            {
                // The exception text is dropped and one generic line is recorded instead.
                mapiApi.SendMail(outputFilesList);
            }
            catch
            {
                string str = "Problem in sending mails";
                this.m_mailFailureSummaryList.Add(str);
            }
            // A mail failure jumps straight to the result page only when no FTP upload follows.
            // Otherwise the FTP flow reaches that page itself.
            if(drarinixFtpCheckBox.Checked.Equals(false) && this.m_mailFailureSummaryList.Count != 0)
            {
                // A success message in the list also counts here, so a sent mail opens the result
                // page. With an empty list and no FTP, the dialog stays on the first page after
                // OK.
                drarinixTabControl1.PerformAction(UltraTabControlAction.SelectLastTab);
                drarinixTabControl1.Refresh();
            }
        }

        private void mapiApi_uploadFailureEvent(string str)
        {
            // The mail failure strings are printed on the result page with the prefix "Mail - ".
            this.m_mailFailureSummaryList.Add(str);
        }

        /// <summary>
        /// This returns the archive path, or null if zipping throws. A null target path lets ZipApi
        /// pick its own.
        /// </summary>
        private static string WriteCompressedFile(String OutputZipFilePath, ArrayList outputFilesList)
        {
            String filePath = null;
            ZipApi zipApi;

            // With a null target, the parameterless ZipApi constructor is used and the archive
            // path comes back from ZipFiles.
            if (OutputZipFilePath == null)
                zipApi = new ZipApi();
            else
                zipApi = new ZipApi(OutputZipFilePath);

            try
            {
                // ZipFiles returns an object, which is cast to the path string handed back to the
                // caller.
                filePath = (String)zipApi.ZipFiles(outputFilesList);
            }
            catch
            {
                // Any exception from zipping turns into a null return, and the callers check for
                // that null.
                filePath = null;
            }

            return filePath;
        }


        /// <summary>
        /// The result is a path in the temp folder that does not exist yet. If "Bracket.zip" is
        /// taken it tries "Bracket_1.zip", then "Bracket_2.zip", and so on.
        /// </summary>
        private static string GetUniqueZipFilePath(String inputFileNameWithoutExtension)
        {
            String tempFolder = Path.GetTempPath();
            // The candidate names are checked only at call time. Nothing reserves the name before
            // the zip is written.
            String filePath = Path.Combine(tempFolder, inputFileNameWithoutExtension + ".zip");

            if (File.Exists(filePath) == true)
            {
                // The suffix starts at 1 and grows until a name is free, so with "Base.zip" and
                // "Base_1.zip" taken the result is "Base_2.zip".
                int count = 1;
                do
                {
                    System.Text.StringBuilder sbTempFileName = new System.Text.StringBuilder();
                    sbTempFileName.Append(inputFileNameWithoutExtension + "_" + count.ToString() + ".zip");
                    filePath = Path.Combine(tempFolder, sbTempFileName.ToString());
                    count++;
                }
                while (File.Exists(filePath) == true);
            }

            return filePath;

        }

        /// <summary>
        ///    set ListView Items to dialog listView
        /// </summary>
        /// <param name="fileList"></param>  
        public void SetDlgListView(ArrayList fileList)
        {
            // Each element is turned into a path string with ToString. The entry shows only the
            // file name, while Tag keeps the full path.
            foreach (Object inputFile in fileList)
            {
                string filePath = inputFile.ToString();
                UltraListViewItem item = new UltraListViewItem(Path.GetFileName(filePath), (UltraListViewSubItem[])null, null);
                item.Tag = filePath;
                // The icon is chosen from the file extension. A null icon leaves the entry without
                // an image.
                Bitmap icon = DRARINIXUtilities.IconFromFileExtension(filePath);

                item.Appearance.Image = (icon == null ? null : icon);

                this.drarinixSelectedFileListView.Items.Add(item);
            }
            // The list reference is kept, and its order must match the path and document lists
            // because the OK handler looks up indexes in it.
            this.m_listViewFileNames = fileList;
        }

        /// <summary>
        /// The name is compared with item Tags when the form loads, so it must be the full path
        /// that was passed to SetDlgListView.
        /// </summary>
        public void HighlightActiveDocumentInListView(String docTabName)
        {
            // The name is only stored here. SetListSelection uses it when the form loads, so it
            // has to be set before Display.
            m_highLightListItemName = docTabName;
        }

        #region Methods
        private void drarinixMailRecipientCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking mail turns on the address box and address book button, and OK then depends
            // only on whether a file is selected.
            if (drarinixMailRecipientCheckBox.Checked)
            {
                this.drarinixMailToBox.Enabled = true;
                this.drarinixAddressBookButton.Enabled = true;
                SetOkButtonEnableState();
            }
            else
            {
                // FTP is re-enabled so at least one method can still be chosen.
                this.drarinixFtpCheckBox.Enabled = true;
                this.drarinixMailToBox.Enabled = false;
                this.drarinixAddressBookButton.Enabled = false;

                // With both methods unchecked there is nothing to send, so OK is disabled.
                if (drarinixFtpCheckBox.Checked.Equals(false))
                {
                    this.drarinixButtonNext.Enabled = false;
                }

            }
        }

        private void drarinixFtpCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking FTP turns on the server, login and password fields.
            if (drarinixFtpCheckBox.Checked)
            {
                this.drarinixLoginLabel.Enabled = true;
                this.drarinixLoginBox.Enabled = true;
                this.drarinixPasswordLabel.Enabled = true;
                this.drarinixPasswordBox.Enabled = true;
                this.cceftpComboBox.Enabled = true;
                
                SetOkButtonEnableState();
            }
            else
            {
                this.drarinixLoginLabel.Enabled = false;
                this.drarinixLoginBox.Enabled = false;
                this.drarinixPasswordLabel.Enabled = false;
                this.drarinixPasswordBox.Enabled = false;
                this.cceftpComboBox.Enabled = false;
                // Mail is re-enabled for the same reason the mail handler re-enables FTP.
                this.drarinixMailRecipientCheckBox.Enabled = true;

                if (drarinixMailRecipientCheckBox.Checked.Equals(false))
                {
                    this.drarinixButtonNext.Enabled = false;
                }
            }
        }

        /// <summary>
        /// OK is enabled only while at least one file is selected.
        /// </summary>
        private void SetOkButtonEnableState()
        {
            // OK starts disabled and is switched on only when SelectedItems exists and has at
            // least one entry.
            this.drarinixButtonNext.Enabled = false;
            if (this.drarinixSelectedFileListView.SelectedItems != null)
                if (this.drarinixSelectedFileListView.SelectedItems.Count > 0)
                    this.drarinixButtonNext.Enabled = true;
        }

        private void drarinixButtonPrev_Click(object sender, System.EventArgs e)
        {
            // Every tab case hides the Prev button, so this backward step is reached only when
            // that button is shown by other means.
            drarinixTabControl1.PerformAction(UltraTabControlAction.SelectPreviousTab);
        }

        /// <summary>
        /// This sets each page's buttons when the selection changes. Index 0 is the file page, 1
        /// the progress page and 2 the result page.
        /// </summary>
        private void drarinixTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // This decides whether the result page counts as a success: no failures at all, or a
            // mail list holding only the client's success message. Text set through ShowErrorPage
            // also takes this branch.
            Boolean bFtpSetting = false;
            // The tab text becomes the title on all three page headers, so each page shows the
            // same heading.
            SetTitleText(e.Tab.Text);
            int index = e.Tab.Index;

            switch (index)
            {
                // The file page shows OK and Cancel, which the Next and Finish buttons stand in
                // for.
                case 0:
                    drarinixButtonPrev.Visible = false;
                    drarinixButtonNext.Visible = true;
                    drarinixButtonNext.Text = "OK";
                    drarinixButtonFinish.Visible = true;
                    drarinixButtonFinish.Text = "Cancel";

                    // Returning to the first page clears the old results so the next attempt
                    // starts empty.
                    this.m_ftpFailureSummaryList.Clear();
                    this.m_mailFailureSummaryList.Clear();


                    break;
                // On the progress page only the Cancel button is shown, so an upload can be
                // stopped but not left by another route.
                case 1:

                    drarinixButtonPrev.Visible = false;
                    drarinixButtonNext.Visible = false;
                    drarinixLabel1.Refresh();
                    drarinixButtonFinish.Text = "Cancel";
                    drarinixButtonFinish.Visible = true;

                    break;

                // imageFilePath picks the info icon on success or the error icon on failure.
                case 2:
                    string imageFilePath = null;
                    drarinixButtonPrev.Visible = false;
                    
                    if(this.m_errMessage != null)
                    {
                        bFtpSetting = true;
                    }
                    else
                    {
                        // With FTP unchecked this list stays empty, so only the mail list decides
                        // the result.
                        if (this.m_ftpFailureSummaryList.Count == 0)
                        {
                            if (this.m_mailFailureSummaryList.Count == 0)
                                bFtpSetting = true;
                            else if ((this.m_mailFailureSummaryList.Count == 1)
                                && (this.m_mailFailureSummaryList[0].ToString().Equals("The message was successfully sent")))
                                bFtpSetting = true;
                        }
                    }
                    // On success the user can only close the dialog, and Enter triggers the Close
                    // button.
                    if (bFtpSetting.Equals(true))
                    {
                        drarinixButtonNext.Visible = false;
                        drarinixLabel1.Refresh();

                        AcceptButton = drarinixButtonFinish;
                        drarinixButtonFinish.Focus();

                        // The icon is loaded from an Images folder under the application's startup
                        // path.
                        imageFilePath = System.Windows.Forms.Application.StartupPath + @"\Images\InfoMsg.gif";
                    }
                    else
                    {
                        // On failure the left button turns into "<< Prev" so the user can return
                        // and retry. AcceptButton is cleared so Enter does not trigger it.
                        drarinixButtonNext.Enabled = true;
                        drarinixButtonNext.Visible = true;
                        drarinixButtonNext.Text = "<< Prev";

                        // Focus moves to the problem label and its TabIndex is set to 0, so the
                        // failure text is the first thing the user lands on.
                        AcceptButton = null;
                        
                        drarinixProblemLabel.Focus();
                        drarinixProblemLabel.TabIndex = 0;

                        imageFilePath = System.Windows.Forms.Application.StartupPath + @"\Images\ErrorMsg.gif";
                    }
                    // The Finish button is labelled Close here. The Cancel handler then reaches
                    // Close because this is neither tab 1 nor an active upload.
                    drarinixButtonFinish.Visible = true;
                    drarinixButtonFinish.Text = "Close";

                    // The summary text is set before the icon, and both use the failure lists as
                    // they are when this tab opens.
                    SetLebelText();
                    SetLastPagePictureBoxImage(imageFilePath);

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The icon is optional. If the image file is missing under the Images folder, the picture
        /// box keeps its designer image.
        /// </summary>
        private void SetLastPagePictureBoxImage(String imageFilePath)
        {
            if (System.IO.File.Exists(imageFilePath))
            {
                // PictureBox.Load reads the image file from disk each time the result page opens.
                pictureBox5.Load(imageFilePath);
            }
        }

        /// <summary>
        /// Text passed to ShowErrorPage replaces the whole summary. Otherwise one block is built
        /// per chosen method, each line separated by a blank line.
        /// </summary>
        private void SetLebelText()
        {
            if(this.m_errMessage != null)
            {
                // The error text is shown on its own, even if failure lists are present.
                drarinixProblemLabel.Text = this.m_errMessage;
                return;
            }

            // If neither method is checked, message stays null and the label is given null text.
            String message = null;


            //Check for errors
            if (drarinixMailRecipientCheckBox.Checked)
            {
                // For example, a mail failure "X" followed by a successful upload gives "Mail -
                // X", a blank line, then "Ftp   - All files have been successfully uploaded to Ftp
                // Server".
                foreach (Object str in m_mailFailureSummaryList)
                {
                    String problemStr = "Mail - " + str.ToString();
                    message += problemStr + "\n\n";
                }
            }

            if (drarinixFtpCheckBox.Checked)
            {
                // The server and login are saved only when FTP is checked and the upload had no
                // failures. Because this runs on every entry into the result page, the same pair
                // can be written more than once.
                if (this.m_ftpFailureSummaryList.Count == 0)
                {
                    // The server and login are remembered only after an upload with no failures,
                    // so they fill the combo next time.
                    m_FTPSettings.WriteXmlFile(this.cceftpComboBox.Text, this.drarinixLoginBox.Text);

                    message += "Ftp   - All files have been successfully uploaded to Ftp Server" + "\n\n";
                }

                foreach (Object str in m_ftpFailureSummaryList)
                {
                    String problemStr = "Ftp   - " + str.ToString();
                    message += problemStr + "\n\n";
                }
            }
            drarinixProblemLabel.Text = message;
        }

        private void SetTitleText(String titleText)
        {
            // A null title leaves all three header labels unchanged.
            if (titleText != null)
            {
                drarinixTitleLabel1.Text = titleText;
                drarinixTitleLabel2.Text = titleText;
                drarinixTitleLabel3.Text = titleText;
            }
        }

        /// <summary>
        /// Display the last pages with error messages
        /// </summary>
        /// <param name="errMessage"></param>
        public void ShowErrorPage(String errMessage)
        {
            // The message stays set after this call because nothing in the shown code clears it,
            // so any later visit to the result page shows it again.
            this.m_errMessage = errMessage;
            // Selecting the last tab raises case 2 of SelectedTabChanged, which reads m_errMessage
            // and counts the page as a success.
            drarinixTabControl1.PerformAction(UltraTabControlAction.SelectLastTab);
        }

        /// <summary>
        /// A typed server that has no remembered login sets the login to "Anonymous". The same rule
        /// applies when an entry is picked from the list.
        /// </summary>
        private void cceftpComboBox_AfterExitEditMode(object sender, System.EventArgs e)
        {
            // The cast assumes the sender is a DRARINIXComboBox. This handler is wired only to
            // cceftpComboBox.
            DRARINIXComboBox comboBox = sender as DRARINIXComboBox;
            if (comboBox.Text.Length > 0)
            {
                String login = null;
                // The lookup uses the dictionary's default case-sensitive string compare, so
                // typing "servera" does not match a remembered "ServerA" and the login is set to
                // "Anonymous".
                if (this.m_FTPDataSet.TryGetValue(comboBox.Text, out login))
                    this.drarinixLoginBox.Text = login;
                else
                    this.drarinixLoginBox.Text = "Anonymous";
            }
        }

        private void cceftpComboBox_SelectionChanged(object sender, System.EventArgs e)
        {
            DRARINIXComboBox comboBox = sender as DRARINIXComboBox;
            // A SelectedIndex of -1 means no list entry is chosen, and the typed text is handled
            // when editing ends.
            if (comboBox.SelectedIndex != -1)
            {
                String login = null;
                if (this.m_FTPDataSet.TryGetValue(comboBox.Text, out login))
                    this.drarinixLoginBox.Text = login;
                else
                    this.drarinixLoginBox.Text = "Anonymous";
            }
        }

        /// <summary>
        /// OK needs both a selection and at least one send method.
        /// </summary>
        private void drarinixSelectedFileListView_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // OK is disabled first, so any path that returns early leaves it disabled.
            this.drarinixButtonNext.Enabled = false;
            if (this.drarinixSelectedFileListView.SelectedItems == null)
            {
                return;
            }

            if (this.drarinixSelectedFileListView.SelectedItems.Count > 0)
            {
                // Unlike SetOkButtonEnableState, this also requires at least one send method to be
                // checked.
                if (drarinixMailRecipientCheckBox.Checked || drarinixFtpCheckBox.Checked)
                {
                    drarinixButtonNext.Enabled = true;
                }
            }


        }


        private void DRARINIXSendDialog_Load(object sender, EventArgs e)
        {
            // The preselection runs at Load, after the caller has filled the list and set the name
            // to highlight.
            SetListSelection();
        }

        /// <summary>
        /// The active document is preselected. The zip name box starts disabled until zipping is
        /// checked.
        /// </summary>
        private void SetListSelection()
        {
            // OK is disabled first. When nothing gets selected, it stays disabled until the user
            // picks an entry.
            this.drarinixButtonNext.Enabled = false;
            // Without a name to highlight, the method returns before the zip name box and OK state
            // lines at the end.
            if (m_highLightListItemName == null)
                return;

            int itemIndx = -1;
            int totalItems = this.drarinixSelectedFileListView.Items.Count;
            
            for (int i = 0; i < totalItems; i++)
            {
                // Tags are compared as strings with exact, case-sensitive equality against the
                // stored name.
                if (this.drarinixSelectedFileListView.Items[i].Tag.ToString().Equals(m_highLightListItemName))
                {
                    itemIndx = i;
                    break;
                }
            }

            if (itemIndx == -1)
                return;

            // The first and last items scroll to the list ends. A middle item pages down from the
            // item after it, then the match itself is activated and selected.
            if (itemIndx == 0)
            {
                // The first entry is activated, and FirstItem scrolls the view to the top.
                this.drarinixSelectedFileListView.Items[itemIndx].Activate();
                this.drarinixSelectedFileListView.Items.Control.PerformAction(UltraListViewAction.FirstItem, false, false);
               
            }
            else if (itemIndx == (totalItems - 1))
            {
                // The last entry is activated, and LastItem scrolls the view to the bottom.
                this.drarinixSelectedFileListView.Items[itemIndx].Activate();
                this.drarinixSelectedFileListView.Items.Control.PerformAction(UltraListViewAction.LastItem, false, false);
            }
            else if (itemIndx < totalItems)
            {
                // For example, with five entries and a match at index 2, entry 3 is activated and
                // paged from, then entry 2 is activated and made the only selection.
                itemIndx++;
                this.drarinixSelectedFileListView.Items[itemIndx].Activate();
                this.drarinixSelectedFileListView.Items[itemIndx].Control.PerformAction(UltraListViewAction.NextPage, false, false);
                itemIndx--;
                this.drarinixSelectedFileListView.Items[itemIndx].Activate();
                this.drarinixSelectedFileListView.SelectedItems.Clear();
                this.drarinixSelectedFileListView.SelectedItems.Add(this.drarinixSelectedFileListView.Items[itemIndx]);
            }

            // The zip name box is disabled only when a match was found; the early returns above
            // skip this line.
            this.drarinixZipFileName.Enabled = false;

            // OK is enabled here only when the preselection left an entry selected.
            SetOkButtonEnableState();


        }

        /// <summary>
        /// Addresses are joined with "; ", which the recipient parser splits again.
        /// </summary>
        private void drarinixAddressBookButton_Click(object sender, System.EventArgs e)
        {
            MapiApi mapiApi =new MapiApi();
            // The dialog's window handle is passed to Logon, and the address list is read only
            // after a successful logon.
            if (mapiApi.Logon(this.Handle))
            {
                ArrayList addressList = new ArrayList();
                // The address list is filled by reference. A false result leaves the recipient box
                // as it was.
                if (mapiApi.GetAddressList(null, ref addressList)==true)
                {
                    System.Text.StringBuilder sbAddress = new System.Text.StringBuilder();
                    for(int iNum =0; iNum < addressList.Count; iNum++)
                    {
                        sbAddress.Append(addressList[iNum]);
                        // The separator goes only between entries, so two addresses give "a; b"
                        // with no trailing separator.
                        if (iNum < addressList.Count - 1)
                        {
                            sbAddress.Append("; ");
                        }
                    }
                    // An empty address list does not clear what the user already typed.
                    if(sbAddress.Length > 0)
                    {
                        this.drarinixMailToBox.Text = sbAddress.ToString();
                    }
                }
                // Logoff runs only when Logon succeeded, whether or not an address list came back.
                mapiApi.Logoff();
            }
        }

        #endregion

        /// <summary>
        /// Checking the box proposes a name from the first selected file. Unchecking it clears the
        /// name, so an empty name always means no zipping.
        /// </summary>
        private void drarinixMailCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box enables the name field and suggests a name from the first selected
            // entry, but only if the field is still empty.
            if (this.drarinixMailCheckBox.Checked)
            {
                            this.drarinixZipFileName.Enabled = true;
            if (drarinixZipFileName.Text.Length <= 0)
            {
                if (this.drarinixSelectedFileListView.SelectedItems != null)
                {
                    if (this.drarinixSelectedFileListView.SelectedItems.Count > 0)
                    {
                        // For example, a selected "Housing.prt" gives "Housing.zip".
                        string zipFileName = System.IO.Path.GetFileNameWithoutExtension(this.drarinixSelectedFileListView.SelectedItems[0].Text);
                        zipFileName += ".zip";
                        this.drarinixZipFileName.Text = zipFileName;
                    }
                }
            }
            }
            // Clearing and disabling the box is what the OK handler and its single-assembly branch
            // rely on to tell that zipping is off.
            if (!this.drarinixMailCheckBox.Checked)
            {
                this.drarinixZipFileName.Text = "";
                this.drarinixZipFileName.Enabled = false;
            }

        }
        #region Dispose and InitializeComponent

        /// <summary>
        /// components is never assigned in this class, so it stays null and only the base disposal
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                

            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the three pages. It also wires the Next button to the OK handler and
        /// the Finish button to the Cancel handler; those buttons and the tab control are not
        /// declared in this class.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXSendDialog));
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixZipFileName = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixMailCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.drarinixSendGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.drarinixAddressBookButton = new DRARINIX.LorlaLio.DRARINIXButton();
            this.drarinixMailToBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixPasswordLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLoginLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixPasswordBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixLoginBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.cceftpComboBox = new DRARINIX.LorlaLio.DRARINIXComboBox();
            this.drarinixFtpCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.drarinixMailRecipientCheckBox = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.drarinixTabHeaderLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixSelectedFileListView = new DRARINIX.LorlaLio.DRARINIXListView();
            this.drarinixSelectFileLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixBackgroundLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixFtpUploadStatus = new DRARINIX.LorlaLio.DRARINIXListView();
            this.drarinixFtpProgressBar = new DRARINIX.LorlaLio.DRARINIXProgressBar();
            this.drarinixLabel6 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixBackgroundLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixProblemLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixBackgroundLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixZipFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixSendGroupBox)).BeginInit();
            this.drarinixSendGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixMailToBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixPasswordBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixLoginBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cceftpComboBox)).BeginInit();
            this.drarinixTabHeaderLabel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixSelectedFileListView)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixFtpUploadStatus)).BeginInit();
            this.drarinixLabel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.drarinixLabel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixButtonFinish
            // 
            this.drarinixButtonFinish.TabIndex = 16;
            this.drarinixButtonFinish.Text = "Cancel";
            this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixCancelButton_Click);
            // 
            // drarinixButtonPrev
            // 
            this.drarinixButtonPrev.Visible = false;
            this.drarinixButtonPrev.Click += new System.EventHandler(this.drarinixButtonPrev_Click);
            // 
            // drarinixButtonNext
            // 
            this.drarinixButtonNext.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Standard;
            this.drarinixButtonNext.TabIndex = 15;
            this.drarinixButtonNext.Text = "OK";
            this.drarinixButtonNext.Visible = false;
            this.drarinixButtonNext.Click += new System.EventHandler(this.drarinixOKButton_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTabControl1
            // 
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.drarinixTabControl1.Location = new System.Drawing.Point(75, 0);
            this.drarinixTabControl1.Size = new System.Drawing.Size(458, 320);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "File Send";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "File Send";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "File Send";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.drarinixTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl1_SelectedTabChanged);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.drarinixZipFileName);
            this.ultraTabPageControl1.Controls.Add(this.drarinixMailCheckBox);
            this.ultraTabPageControl1.Controls.Add(this.drarinixSendGroupBox);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabHeaderLabel1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixSelectedFileListView);
            this.ultraTabPageControl1.Controls.Add(this.drarinixSelectFileLabel);
            this.ultraTabPageControl1.Controls.Add(this.drarinixBackgroundLabel);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixZipFileName
            // 
            this.drarinixZipFileName.Enabled = false;
            this.drarinixZipFileName.IsNumeric = false;
            this.drarinixZipFileName.Location = new System.Drawing.Point(131, 187);
            this.drarinixZipFileName.Name = "drarinixZipFileName";
            this.drarinixZipFileName.Size = new System.Drawing.Size(312, 21);
            this.drarinixZipFileName.TabIndex = 18;
            // 
            // drarinixMailCheckBox
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.Name = "Arial";
            this.drarinixMailCheckBox.Appearance = appearance2;
            this.drarinixMailCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.drarinixMailCheckBox.BackColorInternal = System.Drawing.Color.Transparent;
            this.drarinixMailCheckBox.Location = new System.Drawing.Point(15, 187);
            this.drarinixMailCheckBox.Name = "drarinixMailCheckBox";
            this.drarinixMailCheckBox.Size = new System.Drawing.Size(85, 20);
            this.drarinixMailCheckBox.TabIndex = 12;
            this.drarinixMailCheckBox.Text = "Zip the files :";
            this.drarinixMailCheckBox.CheckedChanged += new System.EventHandler(this.drarinixMailCheckBox_CheckedChanged);
            // 
            // drarinixSendGroupBox
            // 
            this.drarinixSendGroupBox.Controls.Add(this.drarinixAddressBookButton);
            this.drarinixSendGroupBox.Controls.Add(this.drarinixMailToBox);
            this.drarinixSendGroupBox.Controls.Add(this.drarinixPasswordLabel);
            this.drarinixSendGroupBox.Controls.Add(this.drarinixLoginLabel);
            this.drarinixSendGroupBox.Controls.Add(this.drarinixPasswordBox);
            this.drarinixSendGroupBox.Controls.Add(this.drarinixLoginBox);
            this.drarinixSendGroupBox.Controls.Add(this.cceftpComboBox);
            this.drarinixSendGroupBox.Controls.Add(this.drarinixFtpCheckBox);
            this.drarinixSendGroupBox.Controls.Add(this.drarinixMailRecipientCheckBox);
            this.drarinixSendGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.drarinixSendGroupBox.HeaderAppearance = appearance3;
            this.drarinixSendGroupBox.Location = new System.Drawing.Point(15, 212);
            this.drarinixSendGroupBox.Name = "drarinixSendGroupBox";
            this.drarinixSendGroupBox.Size = new System.Drawing.Size(429, 104);
            this.drarinixSendGroupBox.TabIndex = 10;
            this.drarinixSendGroupBox.Text = "Send To:";
            // 
            // drarinixAddressBookButton
            // 
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.drarinixAddressBookButton.Appearance = appearance1;
            this.drarinixAddressBookButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
            appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.drarinixAddressBookButton.HotTrackAppearance = appearance9;
            this.drarinixAddressBookButton.Location = new System.Drawing.Point(397, 16);
            this.drarinixAddressBookButton.Name = "drarinixAddressBookButton";
            this.drarinixAddressBookButton.ShowFocusRect = false;
            this.drarinixAddressBookButton.ShowOutline = false;
            this.drarinixAddressBookButton.Size = new System.Drawing.Size(24, 23);
            this.drarinixAddressBookButton.TabIndex = 19;
            this.drarinixAddressBookButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.drarinixAddressBookButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.drarinixAddressBookButton.Click += new System.EventHandler(this.drarinixAddressBookButton_Click);
            // 
            // drarinixMailToBox
            // 
            this.drarinixMailToBox.IsNumeric = false;
            this.drarinixMailToBox.Location = new System.Drawing.Point(116, 19);
            this.drarinixMailToBox.Name = "drarinixMailToBox";
            this.drarinixMailToBox.Size = new System.Drawing.Size(275, 21);
            this.drarinixMailToBox.TabIndex = 17;
            // 
            // drarinixPasswordLabel
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.drarinixPasswordLabel.Appearance = appearance4;
            this.drarinixPasswordLabel.Enabled = false;
            this.drarinixPasswordLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixPasswordLabel.Location = new System.Drawing.Point(236, 76);
            this.drarinixPasswordLabel.Name = "drarinixPasswordLabel";
            this.drarinixPasswordLabel.Size = new System.Drawing.Size(60, 18);
            this.drarinixPasswordLabel.TabIndex = 18;
            this.drarinixPasswordLabel.Text = "Password :";
            // 
            // drarinixLoginLabel
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLoginLabel.Appearance = appearance5;
            this.drarinixLoginLabel.Enabled = false;
            this.drarinixLoginLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLoginLabel.Location = new System.Drawing.Point(69, 76);
            this.drarinixLoginLabel.Name = "drarinixLoginLabel";
            this.drarinixLoginLabel.Size = new System.Drawing.Size(38, 18);
            this.drarinixLoginLabel.TabIndex = 17;
            this.drarinixLoginLabel.Text = "Login :";
            // 
            // drarinixPasswordBox
            // 
            this.drarinixPasswordBox.Enabled = false;
            this.drarinixPasswordBox.IsNumeric = false;
            this.drarinixPasswordBox.Location = new System.Drawing.Point(303, 73);
            this.drarinixPasswordBox.Name = "drarinixPasswordBox";
            this.drarinixPasswordBox.PasswordChar = '*';
            this.drarinixPasswordBox.Size = new System.Drawing.Size(115, 21);
            this.drarinixPasswordBox.TabIndex = 16;
            // 
            // drarinixLoginBox
            // 
            this.drarinixLoginBox.Enabled = false;
            this.drarinixLoginBox.IsNumeric = false;
            this.drarinixLoginBox.Location = new System.Drawing.Point(116, 73);
            this.drarinixLoginBox.Name = "drarinixLoginBox";
            this.drarinixLoginBox.Size = new System.Drawing.Size(115, 21);
            this.drarinixLoginBox.TabIndex = 15;
            this.drarinixLoginBox.Text = "Anonymous";
            // 
            // cceftpComboBox
            // 
            this.cceftpComboBox.AutoComplete = true;
            this.cceftpComboBox.Enabled = false;
            this.cceftpComboBox.Location = new System.Drawing.Point(116, 46);
            this.cceftpComboBox.Name = "cceftpComboBox";
            this.cceftpComboBox.Size = new System.Drawing.Size(302, 21);
            this.cceftpComboBox.TabIndex = 14;
            this.cceftpComboBox.AfterExitEditMode += new System.EventHandler(this.cceftpComboBox_AfterExitEditMode);
            this.cceftpComboBox.SelectionChanged += new System.EventHandler(this.cceftpComboBox_SelectionChanged);
            // 
            // drarinixFtpCheckBox
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.FontData.Name = "Arial";
            this.drarinixFtpCheckBox.Appearance = appearance7;
            this.drarinixFtpCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.drarinixFtpCheckBox.BackColorInternal = System.Drawing.Color.Transparent;
            this.drarinixFtpCheckBox.Location = new System.Drawing.Point(11, 47);
            this.drarinixFtpCheckBox.Name = "drarinixFtpCheckBox";
            this.drarinixFtpCheckBox.Size = new System.Drawing.Size(50, 20);
            this.drarinixFtpCheckBox.TabIndex = 10;
            this.drarinixFtpCheckBox.Text = "FTP :";
            this.drarinixFtpCheckBox.CheckedChanged += new System.EventHandler(this.drarinixFtpCheckBox_CheckedChanged);
            // 
            // drarinixMailRecipientCheckBox
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.FontData.Name = "Arial";
            this.drarinixMailRecipientCheckBox.Appearance = appearance10;
            this.drarinixMailRecipientCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.drarinixMailRecipientCheckBox.BackColorInternal = System.Drawing.Color.Transparent;
            this.drarinixMailRecipientCheckBox.Checked = true;
            this.drarinixMailRecipientCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.drarinixMailRecipientCheckBox.Location = new System.Drawing.Point(11, 19);
            this.drarinixMailRecipientCheckBox.Name = "drarinixMailRecipientCheckBox";
            this.drarinixMailRecipientCheckBox.Size = new System.Drawing.Size(99, 20);
            this.drarinixMailRecipientCheckBox.TabIndex = 8;
            this.drarinixMailRecipientCheckBox.Text = "Mail Recipient :";
            this.drarinixMailRecipientCheckBox.CheckedChanged += new System.EventHandler(this.drarinixMailRecipientCheckBox_CheckedChanged);
            // 
            // drarinixTabHeaderLabel1
            // 
            this.drarinixTabHeaderLabel1.Controls.Add(this.pictureBox1);
            this.drarinixTabHeaderLabel1.Controls.Add(this.drarinixTitleLabel1);
            this.drarinixTabHeaderLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel1.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel1.Name = "drarinixTabHeaderLabel1";
            this.drarinixTabHeaderLabel1.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel1.TabIndex = 10;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // drarinixTitleLabel1
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.ForeColor = System.Drawing.Color.DimGray;
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel1.Appearance = appearance13;
            this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel1.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
            this.drarinixTitleLabel1.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel1.TabIndex = 4;
            this.drarinixTitleLabel1.UseAppStyling = false;
            // 
            // drarinixSelectedFileListView
            // 
            this.drarinixSelectedFileListView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixSelectedFileListView.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.drarinixSelectedFileListView.ItemSettings.HideSelection = false;
            this.drarinixSelectedFileListView.Location = new System.Drawing.Point(15, 102);
            this.drarinixSelectedFileListView.Name = "drarinixSelectedFileListView";
            this.drarinixSelectedFileListView.Size = new System.Drawing.Size(428, 76);
            this.drarinixSelectedFileListView.TabIndex = 1;
            this.drarinixSelectedFileListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.drarinixSelectedFileListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.drarinixSelectedFileListView.ViewSettingsList.MultiColumn = false;
            this.drarinixSelectedFileListView.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.drarinixSelectedFileListView_ItemSelectionChanged);
            // 
            // drarinixSelectFileLabel
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.TextVAlignAsString = "Middle";
            this.drarinixSelectFileLabel.Appearance = appearance11;
            this.drarinixSelectFileLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixSelectFileLabel.Location = new System.Drawing.Point(15, 81);
            this.drarinixSelectFileLabel.Name = "drarinixSelectFileLabel";
            this.drarinixSelectFileLabel.Size = new System.Drawing.Size(112, 20);
            this.drarinixSelectFileLabel.TabIndex = 1;
            this.drarinixSelectFileLabel.Text = "Select files to send :";
            this.drarinixSelectFileLabel.UseAppStyling = false;
            // 
            // drarinixBackgroundLabel
            // 
            this.drarinixBackgroundLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drarinixBackgroundLabel.Location = new System.Drawing.Point(0, 0);
            this.drarinixBackgroundLabel.Name = "drarinixBackgroundLabel";
            this.drarinixBackgroundLabel.Size = new System.Drawing.Size(458, 320);
            this.drarinixBackgroundLabel.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.drarinixFtpUploadStatus);
            this.ultraTabPageControl2.Controls.Add(this.drarinixFtpProgressBar);
            this.ultraTabPageControl2.Controls.Add(this.drarinixLabel6);
            this.ultraTabPageControl2.Controls.Add(this.drarinixLabel2);
            this.ultraTabPageControl2.Controls.Add(this.drarinixBackgroundLabel2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixFtpUploadStatus
            // 
            this.drarinixFtpUploadStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixFtpUploadStatus.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;

            this.drarinixFtpUploadStatus.Location = new System.Drawing.Point(15, 112);
            this.drarinixFtpUploadStatus.Name = "drarinixFtpUploadStatus";
            this.drarinixFtpUploadStatus.Size = new System.Drawing.Size(428, 134);
            this.drarinixFtpUploadStatus.TabIndex = 20;
            this.drarinixFtpUploadStatus.Text = "drarinixListView1";
            this.drarinixFtpUploadStatus.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.drarinixFtpUploadStatus.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.drarinixFtpUploadStatus.ViewSettingsList.MultiColumn = false;
            // 
            // drarinixFtpProgressBar
            // 
            appearance6.FontData.Name = "Arial";
            this.drarinixFtpProgressBar.Appearance = appearance6;
            this.drarinixFtpProgressBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.drarinixFtpProgressBar.Location = new System.Drawing.Point(15, 268);
            this.drarinixFtpProgressBar.Name = "drarinixFtpProgressBar";
            this.drarinixFtpProgressBar.Size = new System.Drawing.Size(428, 23);
            this.drarinixFtpProgressBar.TabIndex = 19;
            this.drarinixFtpProgressBar.Text = "[Formatted]";
            this.drarinixFtpProgressBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // drarinixLabel6
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLabel6.Appearance = appearance30;
            this.drarinixLabel6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel6.Location = new System.Drawing.Point(15, 88);
            this.drarinixLabel6.Name = "drarinixLabel6";
            this.drarinixLabel6.Size = new System.Drawing.Size(205, 18);
            this.drarinixLabel6.TabIndex = 18;
            this.drarinixLabel6.Text = "Ftp upload status";
            // 
            // drarinixLabel2
            // 
            this.drarinixLabel2.Controls.Add(this.pictureBox2);
            this.drarinixLabel2.Controls.Add(this.drarinixTitleLabel2);
            this.drarinixLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel2.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel2.TabIndex = 11;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(1, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 60);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // drarinixTitleLabel2
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.ForeColor = System.Drawing.Color.DimGray;
            appearance32.TextHAlignAsString = "Left";
            appearance32.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel2.Appearance = appearance32;
            this.drarinixTitleLabel2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel2.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel2.Name = "drarinixTitleLabel2";
            this.drarinixTitleLabel2.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel2.TabIndex = 4;
            this.drarinixTitleLabel2.UseAppStyling = false;
            // 
            // drarinixBackgroundLabel2
            // 
            this.drarinixBackgroundLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drarinixBackgroundLabel2.Location = new System.Drawing.Point(0, 0);
            this.drarinixBackgroundLabel2.Name = "drarinixBackgroundLabel2";
            this.drarinixBackgroundLabel2.Size = new System.Drawing.Size(458, 320);
            this.drarinixBackgroundLabel2.TabIndex = 21;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.drarinixProblemLabel);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel3);
            this.ultraTabPageControl3.Controls.Add(this.drarinixBackgroundLabel3);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixProblemLabel
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            appearance31.TextHAlignAsString = "Left";
            appearance31.TextVAlignAsString = "Middle";
            this.drarinixProblemLabel.Appearance = appearance31;
            this.drarinixProblemLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixProblemLabel.Location = new System.Drawing.Point(15, 141);
            this.drarinixProblemLabel.Name = "drarinixProblemLabel";
            this.drarinixProblemLabel.Size = new System.Drawing.Size(428, 81);
            this.drarinixProblemLabel.TabIndex = 14;
            // 
            // drarinixLabel3
            // 
            this.drarinixLabel3.Controls.Add(this.pictureBox5);
            this.drarinixLabel3.Controls.Add(this.drarinixTitleLabel3);
            this.drarinixLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel3.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel3.Name = "drarinixLabel3";
            this.drarinixLabel3.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel3.TabIndex = 11;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(2, 7);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(60, 60);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox5.TabIndex = 3;
            this.pictureBox5.TabStop = false;
            // 
            // drarinixTitleLabel3
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            appearance36.ForeColor = System.Drawing.Color.DimGray;
            appearance36.TextHAlignAsString = "Left";
            appearance36.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel3.Appearance = appearance36;
            this.drarinixTitleLabel3.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel3.Location = new System.Drawing.Point(67, 15);
            this.drarinixTitleLabel3.Name = "drarinixTitleLabel3";
            this.drarinixTitleLabel3.Size = new System.Drawing.Size(375, 45);
            this.drarinixTitleLabel3.TabIndex = 4;
            this.drarinixTitleLabel3.UseAppStyling = false;
            // 
            // drarinixBackgroundLabel3
            // 
            this.drarinixBackgroundLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drarinixBackgroundLabel3.Location = new System.Drawing.Point(0, 0);
            this.drarinixBackgroundLabel3.Name = "drarinixBackgroundLabel3";
            this.drarinixBackgroundLabel3.Size = new System.Drawing.Size(458, 320);
            this.drarinixBackgroundLabel3.TabIndex = 13;
            // 
            // DRARINIXSendDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DRARINIXSendDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Send";
            this.Load += new System.EventHandler(this.DRARINIXSendDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixZipFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixSendGroupBox)).EndInit();
            this.drarinixSendGroupBox.ResumeLayout(false);
            this.drarinixSendGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixMailToBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixPasswordBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixLoginBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cceftpComboBox)).EndInit();
            this.drarinixTabHeaderLabel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixSelectedFileListView)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixFtpUploadStatus)).EndInit();
            this.drarinixLabel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.drarinixLabel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Class Fields

        //Members
        private ArrayList m_listViewFilePath;
        /// <summary>
        /// These are the full paths from SetDlgListView. Their order gives the index into
        /// m_listDocument and m_listViewFilePath.
        /// </summary>
        private ArrayList m_listViewFileNames;
        /// <summary>
        /// This must be set through TabDocumentList before OK, because the OK handler looks up
        /// documents by index here.
        /// </summary>
        private ArrayList m_listDocument = null;
        /// <summary>
        /// Filled by the FTP failure event and by SendFilesThroughFtp, and cleared at the start of
        /// each upload and on return to page 0.
        /// </summary>
        private ArrayList m_ftpFailureSummaryList = new ArrayList();
        /// <summary>
        /// Filled by the mail failure event and by SendFilesToMailReceipient. It can also hold
        /// MapiApi's success message, which the result page checks for.
        /// </summary>
        private ArrayList m_mailFailureSummaryList = new ArrayList();
        /// <summary>
        /// These are zips created during a send and deleted at the end of the OK handler.
        /// </summary>
        private ArrayList m_TemporaryFilesToBeDeleted = null;
        /// <summary>
        /// This is set only while an upload runs, so Cancel can signal it.
        /// </summary>
        private FtpApi m_ftpApi = null;
        /// <summary>
        /// True only while SendFiles runs, and read by the Cancel handler.
        /// </summary>
        private bool m_ftpUploading = false;
        /// <summary>
        /// When set, this replaces the computed summary on the result page.
        /// </summary>
        private String m_errMessage = null;
        /// <summary>
        /// This holds the full path whose list entry SetListSelection preselects at Load.
        /// </summary>
        private String m_highLightListItemName = null;
        /// <summary>
        /// This provides the recent FTP entries in the constructor and saves a successful server
        /// and login pair from SetLebelText.
        /// </summary>
        private FTPSettings m_FTPSettings = null;
        
        /// <summary>
        /// This maps a remembered FTP server to its last login.
        /// </summary>
        private Dictionary<string, string > m_FTPDataSet = null;

        /// <summary>
        /// This is never assigned in this class, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixBackgroundLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixSelectFileLabel;
        /// <summary>
        /// Entry Tags here hold full paths, and these Tags link the selection to m_listViewFilePath
        /// and m_listDocument.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXListView drarinixSelectedFileListView;
        private DRARINIX.LorlaLio.DRARINIXGroupBox drarinixSendGroupBox;
        private DRARINIX.LorlaLio.DRARINIXCheckBox drarinixFtpCheckBox;
        private DRARINIX.LorlaLio.DRARINIXCheckBox drarinixMailRecipientCheckBox;
        /// <summary>
        /// The text here is the FTP server used for both the upload and the saved settings.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXComboBox cceftpComboBox;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixPasswordBox;
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixLoginBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixPasswordLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLoginLabel;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private DRARINIXCheckBox drarinixMailCheckBox;
        /// <summary>
        /// An empty text here together with a disabled box means no zipping. The OK handler adds
        /// ".zip" to any other extension.
        /// </summary>
        private DRARINIXEditBox drarinixZipFileName;
        private DRARINIXEditBox drarinixMailToBox;
        private DRARINIXLabel drarinixTabHeaderLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DRARINIXLabel drarinixTitleLabel1;
        private DRARINIXLabel drarinixLabel6;
        private DRARINIXLabel drarinixLabel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DRARINIXLabel drarinixTitleLabel2;
        private DRARINIXProgressBar drarinixFtpProgressBar;
        /// <summary>
        /// Status lines arrive from FtpApi events, and the last line gets " - Completed" added when
        /// that event comes.
        /// </summary>
        private DRARINIXListView drarinixFtpUploadStatus;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private DRARINIXLabel drarinixLabel3;
        private System.Windows.Forms.PictureBox pictureBox5;
        private DRARINIXLabel drarinixTitleLabel3;
        private DRARINIXLabel drarinixBackgroundLabel2;
        /// <summary>
        /// This shows either the ShowErrorPage text or the per-method summary built by
        /// SetLebelText.
        /// </summary>
        private DRARINIXLabel drarinixProblemLabel;
        private DRARINIXLabel drarinixBackgroundLabel3;

        private DRARINIXButton drarinixAddressBookButton;

        #endregion
    }

}
