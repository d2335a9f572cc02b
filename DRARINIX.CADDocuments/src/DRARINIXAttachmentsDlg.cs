/*
 * Lets the user attach files to the active document from one of two sources: other loaded
 * documents whose source file exists on disk, or files picked in a file dialog. The constructor
 * fills the list and picks the starting source. OnLoad, the radio handlers and the tab-change
 * handler then call two helpers that enable only the chosen source's controls and enable Next only
 * when that source has something selected. When Attach is pressed, GetSelectedFile reads full
 * paths from whichever input is enabled, and every path whose document type is not UNKNOWN is
 * handed to the active document's AddToAttachListView.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;


using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;

namespace DRARINIX.CADDocuments
{
	/// <summary>
	/// Dialog that lets the user attach files to the active document,
	/// either by picking from the other opened documents or by browsing
	/// for files on disk.
	/// </summary>
	public class DRARINIXAttachmentsDlg : DRARINIXWizard
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent must run first because it creates every control used below.
        /// activedoc must be a non-null DocumentBase with a main application, because
        /// PopulateDocumentlist calls GetDocumentsList on what GetMainApplication returns without a
        /// null check.
        /// </summary>
        public DRARINIXAttachmentsDlg(DRARINIX.EnSuiteUIUtility.IDocument activedoc, DRARINIX.LorlaLio.DRARINIXListView Listiview)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_doc = activedoc;
            drarinixAttachmentstabListView = Listiview;
            // The caller's list view is moved into this dialog's group box. BringToFront keeps it
            // above the other children of that box.
            drarinixAttachedFilesGroupBox.Controls.Add(drarinixAttachmentstabListView);
            drarinixAttachmentstabListView.BringToFront();
            // This replaces the designer's 0x0 image size before PopulateDocumentlist adds items
            // with icons.
            drarinixAttachdlgListView.ViewSettingsList.ImageSize = new Size(-1, -1);
            // Runs after m_doc is assigned, because the list leaves out m_doc and reaches the
            // application through it.
            PopulateDocumentlist();
            BackgroundImage = null;
        }

        #endregion Constructors

		#region Event Handling

		/// <summary>
		/// Attach handler. After a browse it is also the AcceptButton, so Enter runs it.
		/// </summary>
		private void drarinixButtonNext_Click(object sender, System.EventArgs e)
		{
            // The file names come from whichever source is currently enabled: either the selected
            // list items or the paths stored by the browse handler.
            string[] selectedfiles = GetSelectedFile();
            // Counts the files actually attached. For example, three selected files with one
            // resolving to UNKNOWN give 2, and 2 != 3 triggers the message below.
            int nosupportedfiles = 0;
            foreach (string filename in selectedfiles)
            {
                // A new FILEINFO is made for each file and filled in by the call on the next line.
                DRARINIX.EnSuiteUIUtility.FILEINFO filedoctype = new DRARINIX.EnSuiteUIUtility.FILEINFO();
                DRARINIX.EnSuiteUIUtility.FileDialogs.GetDoctypeFiletypeAndExtensions(filename, filedoctype);

                // Files whose document type resolves to UNKNOWN are skipped and only counted as
                // unsupported.
                if (filedoctype.eDocType != DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.UNKNOWN)
                {
                    //add files to attachment placeholder.
                    (m_doc as CADDocumentBase).AddToAttachListView(filename);
                    nosupportedfiles++;
                }
            }
            // A count below the number selected means some files were skipped. The message is
            // shown once for the whole batch, and the dialog still closes with OK so the supported
            // files stay attached.
            if (nosupportedfiles != selectedfiles.Length)
            {
                string errtitle = "Unsupported File";
                string errmsg = "Some/All of the files selected are not supported for this operation";
                LorlaLio.GeneralUI.ActivateErrorMsgWnd(null, "File Attachments", errtitle, errmsg);
            }
			// When the dialog runs modally, setting DialogResult closes it. The caller gets OK
			// even if every file was rejected.
			this.DialogResult = DialogResult.OK;
        }
		
		/// <summary>
		/// Switching to the first tab raises SelectedTabChanged, and its case 0 restores the Attach
		/// and Cancel texts and clears the browse text.
		/// </summary>
		private void drarinixButtonPrev_Click(object sender, System.EventArgs e)
		{
            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[0];
		}
		
		/// <summary>
		/// The designer sets this button's DialogResult to Cancel, so the caller sees Cancel when
		/// the dialog is closed this way.
		/// </summary>
		private void drarinixButtonFinish_Click(object sender, System.EventArgs e)
		{
            this.Close();
		}

        private void drarinixAttachdlgBrowseBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDlg = new OpenFileDialog();
            ArrayList FilterArray = null;
            // This must run before GetDlgFilter, which builds the filter string for this call.
            DRARINIX.EnSuiteUIUtility.FileDialogs.FilterList = null; //Clear the list of filters.
            // FilterArray is passed by reference and filled by GetDlgFilter alongside the returned
            // filter string.
            fileDlg.Filter = DRARINIX.EnSuiteUIUtility.FileDialogs.GetDlgFilter(DRARINIX.EnSuiteUIUtility.FILEDIALOGOPTION.OPEN, ref FilterArray);
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            fileDlg.RestoreDirectory = true;
            // With Multiselect on, FileNames holds every chosen path, and the loop below walks all
            // of them.
            fileDlg.Multiselect = true;
            fileDlg.Title = "Open file(s) to attach";
            
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                string filenames = string.Empty;

                foreach (string s in fileDlg.FileNames)
                {
                    filenames += "\"" + Path.GetFileName(s) + "\"";
                    filenames += " ";
                }

                drarinixAttachdlgbrowseEditBox.Text = filenames;
                // Tag holds the full paths that GetSelectedFile returns, while Text shows only
                // quoted names. For example, C:\a\x.dwg and D:\y.dxf display as "x.dwg" "y.dxf"
                // with a trailing space.
                drarinixAttachdlgbrowseEditBox.Tag = fileDlg.FileNames;
                // A successful browse always yields at least one path, so Next can be enabled
                // without checking the text.
                drarinixButtonNext.Enabled = true;

                // After browsing, pressing Enter triggers Attach.
                AcceptButton = drarinixButtonNext;
                drarinixButtonNext.Focus();
            }
        }

        /// <summary>
        /// If clearing the other radio's CheckedIndex inside a helper raises that control's
        /// ValueChanged, its helper returns without changing anything, because its CheckedIndex is
        /// then -1.
        /// </summary>
        private void drarinixAttachdlgopenfilesRadioBtn_ValueChanged(object sender, System.EventArgs e)
        {
            OpenFileRadioButtonChecked();
        }

        private void drarinixAttachdlgbrowsefileRadioBtn_ValueChanged(object sender, System.EventArgs e)
        {
            BrowseFileRadioButtonChecked();
        }

        private void drarinixTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            switch (e.Tab.Index)
            {
                // Index 0 is the Attach Files tab. Index 1 is the WarningInfo tab.
                case 0:
                    drarinixButtonNext.Visible = true;
                    drarinixButtonPrev.Visible = false;
                    drarinixButtonNext.Text = "Attach";
                    drarinixButtonFinish.Text = "Cancel";
                    // Clearing the browse text here disables Next in browse mode until the user
                    // browses again.
                    drarinixAttachdlgbrowseEditBox.Text = "";
                    // Reads m_doc.DocumentName, so m_doc must be non-null here.
                    drarinixAttachdlgGroupBox.Text = "Select a file to attach with " + m_doc.DocumentName;
                    break;

                case 1:
                    // Next and Prev visibility are not changed on this tab, so they keep their
                    // earlier state.
                    drarinixButtonFinish.Text = "Close";
                    drarinixButtonPrev.Text = "<< Back";
                    break;
            }
            // Both helpers run, but each acts only when its own radio button has CheckedIndex 0,
            // so only the active source reconfigures the controls and the Next button.
            OpenFileRadioButtonChecked();
            BrowseFileRadioButtonChecked();
        }

		#endregion Event Handling

	    #region Method Overides
		
		/// <summary>
		/// Applies the starting source chosen by PopulateDocumentlist, or the designer default when
		/// the list is non-empty.
		/// </summary>
		protected override void OnLoad( EventArgs e )
		{
            OpenFileRadioButtonChecked();
            BrowseFileRadioButtonChecked();
			// Control states are set before the base load runs.
			base.OnLoad( e );
		}

        #endregion Method Overides

        #region Helper functions

        /// <summary>
        /// Acts only when the open-files radio is chosen. Otherwise it leaves every control as it
        /// is.
        /// </summary>
        private void OpenFileRadioButtonChecked()
        {
            if (drarinixAttachdlgopenfilesRadioBtn.CheckedIndex.Equals(0))
            {
                drarinixAttachdlgBrowseBtn.Enabled = false;
                drarinixAttachdlgListView.Enabled = true;
                drarinixAttachdlgbrowseEditBox.Enabled = false;
                // In open-files mode, Next is enabled only when at least one list item is
                // selected.
                if (drarinixAttachdlgListView.SelectedItems.Count == 0)
                    drarinixButtonNext.Enabled = false;
                else
                    drarinixButtonNext.Enabled = true;
                // The two radio buttons are separate one-item controls, so exclusivity is kept by
                // hand: choosing the open-files source clears the browse button's CheckedIndex to
                // -1.
                drarinixAttachdlgbrowsefileRadioBtn.CheckedIndex = -1;
            }
        }

        /// <summary>
        /// Acts only when the browse radio is chosen. It is the mirror of
        /// OpenFileRadioButtonChecked.
        /// </summary>
        private void BrowseFileRadioButtonChecked()
        {
            if (drarinixAttachdlgbrowsefileRadioBtn.CheckedIndex.Equals(0))
            {
                drarinixAttachdlgBrowseBtn.Enabled = true;
                drarinixAttachdlgbrowseEditBox.Enabled = true;
                drarinixAttachdlgListView.Enabled = false;
                // The browse text is non-empty only after a browse in which the first tab has not
                // been re-selected since.
                if (drarinixAttachdlgbrowseEditBox.Text != string.Empty)
                    drarinixButtonNext.Enabled = true;
                else
                    drarinixButtonNext.Enabled = false;
                // Same manual exclusivity in the other direction: choosing browse clears the
                // open-files radio button.
                drarinixAttachdlgopenfilesRadioBtn.CheckedIndex = -1;
            }
        }
       
        #region PopulateDocumentlist

        /// <summary>
        /// Fills the open-files list from the application's document list. The result decides which
        /// source the dialog starts in.
        /// </summary>
        private void PopulateDocumentlist()
        {
            ArrayList IconArray = new ArrayList();

            // Add the opened documents to tabListView.
            ArrayList docArray = GetMainApplication().GetDocumentsList();
            foreach (object item in docArray)
            {
                // Items that are not IFormatDocument become null and are skipped.
                IFormatDocument formatDoc = item as IFormatDocument;
                // The active document is excluded, and only documents in the OPEN state are
                // listed.
                if (formatDoc != null && formatDoc.DocumentState == DOCUMENTSTATE.LOADED && formatDoc != m_doc) // attach only file which is opened & saved & not current document i.e non modified.
                {
                    /// if a CAD drops does not have any filename ( either unsaved, or from clipboard) then dont attach it.
                    /// only a document whose source file exists on disk is attached.
                    string CADFileName = formatDoc.SourceFileName;
                    // File.Exists returns false for null or empty paths, so documents that were
                    // never saved to a file are skipped too.
                    if (File.Exists(CADFileName))
                    {
                        UltraListViewItem listviewitem = new UltraListViewItem(Path.GetFileName(CADFileName), null);
                        // The full path is kept in Tag; the item text shows only the file name.
                        listviewitem.Tag = CADFileName;
                        Bitmap iconbitmap = DRARINIXUtilities.IconFromFileExtension(CADFileName);
                        // If no icon is found for the extension, the item is shown without an
                        // image.
                        listviewitem.Appearance.Image = iconbitmap != null ? iconbitmap : null;
                        drarinixAttachdlgListView.Items.Add(listviewitem);
                    }
                }
            }
            // The first item is preselected so that Next starts enabled in open-files mode.
            if (drarinixAttachdlgListView.Items.Count > 0)
            {
                drarinixAttachdlgopenfilesRadioBtn.CheckedIndex = 0;
                // HideSelection is off in the designer, so this selection stays visible when focus
                // is elsewhere.
                drarinixAttachdlgListView.SelectedItems.Add(drarinixAttachdlgListView.Items[0]);
            }
            else
            {
                // With no other saved documents open, the dialog is forced into browse mode and
                // the open-files option is disabled.
                drarinixAttachdlgbrowsefileRadioBtn.CheckedIndex = 0;
                drarinixAttachdlgopenfilesRadioBtn.CheckedIndex = -1;
                // Disabling the control keeps the user from switching back to an empty list.
                drarinixAttachdlgopenfilesRadioBtn.Enabled = false;
            }
        }

        #endregion PopulateDocumentlist

        #region GetMainApplication

        /// <summary>
        /// The explicit cast throws InvalidCastException if m_doc is not a DocumentBase.
        /// </summary>
        private DRARINIX.EnSuiteUIUtility.IAppInterface GetMainApplication()
        {
            // With no active document there is no application, so GetMainApplication returns null.
            if (m_doc != null)
                return ((DocumentBase)m_doc).MainApplication;
            return null;
        }
        #endregion GetMainApplication

        #region GetSelectedFile
        /// <summary>
        /// Identifies dialog option and return filename
        /// </summary>
        public string[] GetSelectedFile()
        {
            // The source is chosen by which input is enabled, not by the radio buttons directly;
            // the two helpers keep exactly one of the list and the edit box enabled.
            if (drarinixAttachdlgListView.Enabled.Equals(true))
            {
                // Returns one full path per selected item, each taken from the Tag set in
                // PopulateDocumentlist. With no selection the array is empty, so the Attach
                // handler attaches nothing and, since 0 equals 0, shows no message.
                UltraListViewSelectedItemsCollection SelectedItems = drarinixAttachdlgListView.SelectedItems;
                string[] FileName = new string[SelectedItems.Count];
                for (int i = 0; i < SelectedItems.Count; i++)
                {
                    UltraListViewItem SelectedItem = SelectedItems[i]; ;
                    if (SelectedItem != null)
                    {
                        // Tag is always a string path for items added by PopulateDocumentlist.
                        FileName[i] = SelectedItem.Tag.ToString();
                    }
                    else FileName = null;
                }
                return FileName;
            }
            else
            {
                // Text and Tag are set together by the browse handler, and returning to the first
                // tab clears Text. An empty Text therefore hides any paths left in Tag from an
                // earlier browse.
                if (drarinixAttachdlgbrowseEditBox.Text != string.Empty)
                    return drarinixAttachdlgbrowseEditBox.Tag as string[];
            }

            // Reached in browse mode when nothing has been browsed since the first tab was last
            // shown.
            return null;
        }
        #endregion GetSelectedFile

        #endregion Helper functions

        #region Overrides

        /// <summary>
        /// The component container is disposed only on an explicit Dispose. base.Dispose releases
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Overrides

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXAttachmentsDlg));
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixAttachedFilesGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixAttachdlgGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.drarinixLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixAttachdlgbrowseEditBox = new DRARINIX.LorlaLio.DRARINIXEditBox();
            this.drarinixAttachdlgBrowseBtn = new DRARINIX.LorlaLio.DRARINIXButton();
            this.drarinixAttachdlgbrowsefileRadioBtn = new DRARINIX.LorlaLio.DRARINIXRadioButton();
            this.drarinixAttachdlgListView = new DRARINIX.LorlaLio.DRARINIXListView();
            this.drarinixAttachdlgopenfilesRadioBtn = new DRARINIX.LorlaLio.DRARINIXRadioButton();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLinkLabel1 = new DRARINIX.LorlaLio.DRARINIXLinkLabel();
            this.cceattachdlgerrLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.ccedelmsglbl = new DRARINIX.LorlaLio.DRARINIXLabel();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAttachedFilesGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAttachdlgGroupBox)).BeginInit();
            this.drarinixAttachdlgGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAttachdlgbrowseEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAttachdlgbrowsefileRadioBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAttachdlgListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAttachdlgopenfilesRadioBtn)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixButtonFinish
            // 
            this.drarinixButtonFinish.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.drarinixButtonFinish.Location = new System.Drawing.Point(367, 462);
            this.drarinixButtonFinish.TabIndex = 1;
            this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixButtonFinish_Click);
            // 
            // drarinixButtonPrev
            // 
            this.drarinixButtonPrev.Location = new System.Drawing.Point(195, 462);
            this.drarinixButtonPrev.Click += new System.EventHandler(this.drarinixButtonPrev_Click);
            // 
            // drarinixButtonNext
            // 
            this.drarinixButtonNext.Location = new System.Drawing.Point(281, 462);
            this.drarinixButtonNext.TabIndex = 0;
            this.drarinixButtonNext.Click += new System.EventHandler(this.drarinixButtonNext_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(457, 471);
            // 
            // drarinixTabControl1
            // 
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.drarinixTabControl1.Location = new System.Drawing.Point(5, 0);
            this.drarinixTabControl1.Size = new System.Drawing.Size(457, 471);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Attach Files";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "WarningInfo";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.drarinixTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl1_SelectedTabChanged);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // drarinixLabel1
            // 
            this.drarinixLabel1.Location = new System.Drawing.Point(0, 449);
            this.drarinixLabel1.Size = new System.Drawing.Size(460, 50);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.drarinixAttachedFilesGroupBox);
            this.ultraTabPageControl1.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTitleLabel1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixAttachdlgGroupBox);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(457, 471);
            // 
            // drarinixAttachedFilesGroupBox
            // 
            appearance32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.drarinixAttachedFilesGroupBox.HeaderAppearance = appearance32;
            this.drarinixAttachedFilesGroupBox.Location = new System.Drawing.Point(11, 71);
            this.drarinixAttachedFilesGroupBox.Name = "drarinixAttachedFilesGroupBox";
            this.drarinixAttachedFilesGroupBox.Size = new System.Drawing.Size(431, 139);
            this.drarinixAttachedFilesGroupBox.TabIndex = 18;
            this.drarinixAttachedFilesGroupBox.Text = "Attached file(s)";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // drarinixTitleLabel1
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.ForeColor = System.Drawing.Color.DimGray;
            appearance16.TextHAlignAsString = "Left";
            appearance16.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel1.Appearance = appearance16;
            this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel1.Location = new System.Drawing.Point(59, 15);
            this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
            this.drarinixTitleLabel1.Size = new System.Drawing.Size(393, 45);
            this.drarinixTitleLabel1.TabIndex = 16;
            this.drarinixTitleLabel1.Text = "Attachments";
            this.drarinixTitleLabel1.UseAppStyling = false;
            // 
            // drarinixAttachdlgGroupBox
            // 
            this.drarinixAttachdlgGroupBox.Controls.Add(this.drarinixLabel2);
            this.drarinixAttachdlgGroupBox.Controls.Add(this.drarinixAttachdlgbrowseEditBox);
            this.drarinixAttachdlgGroupBox.Controls.Add(this.drarinixAttachdlgBrowseBtn);
            this.drarinixAttachdlgGroupBox.Controls.Add(this.drarinixAttachdlgbrowsefileRadioBtn);
            this.drarinixAttachdlgGroupBox.Controls.Add(this.drarinixAttachdlgListView);
            this.drarinixAttachdlgGroupBox.Controls.Add(this.drarinixAttachdlgopenfilesRadioBtn);
            this.drarinixAttachdlgGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.drarinixAttachdlgGroupBox.HeaderAppearance = appearance33;
            this.drarinixAttachdlgGroupBox.Location = new System.Drawing.Point(11, 213);
            this.drarinixAttachdlgGroupBox.Name = "drarinixAttachdlgGroupBox";
            this.drarinixAttachdlgGroupBox.Size = new System.Drawing.Size(431, 233);
            this.drarinixAttachdlgGroupBox.TabIndex = 0;
            this.drarinixAttachdlgGroupBox.Text = "Select file(s) to attach with ";
            this.drarinixAttachdlgGroupBox.WrapText = false;
            // 
            // drarinixLabel2
            // 
            appearance49.TextHAlignAsString = "Left";
            appearance49.TextVAlignAsString = "Top";
            this.drarinixLabel2.Appearance = appearance49;
            this.drarinixLabel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel2.Location = new System.Drawing.Point(32, 155);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(380, 15);
            this.drarinixLabel2.TabIndex = 6;
            this.drarinixLabel2.Text = "Note: Modified or Newly created document(s) or file(s) cannot be attached.";
            // 
            // drarinixAttachdlgbrowseEditBox
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            this.drarinixAttachdlgbrowseEditBox.Appearance = appearance24;
            this.drarinixAttachdlgbrowseEditBox.BackColor = System.Drawing.Color.White;
            this.drarinixAttachdlgbrowseEditBox.Enabled = false;
            this.drarinixAttachdlgbrowseEditBox.IsNumeric = false;
            this.drarinixAttachdlgbrowseEditBox.Location = new System.Drawing.Point(32, 199);
            this.drarinixAttachdlgbrowseEditBox.Name = "drarinixAttachdlgbrowseEditBox";
            this.drarinixAttachdlgbrowseEditBox.ReadOnly = true;
            this.drarinixAttachdlgbrowseEditBox.Size = new System.Drawing.Size(313, 21);
            this.drarinixAttachdlgbrowseEditBox.TabIndex = 4;
            // 
            // drarinixAttachdlgBrowseBtn
            // 
            this.drarinixAttachdlgBrowseBtn.Enabled = false;
            this.drarinixAttachdlgBrowseBtn.Location = new System.Drawing.Point(351, 199);
            this.drarinixAttachdlgBrowseBtn.Name = "drarinixAttachdlgBrowseBtn";
            this.drarinixAttachdlgBrowseBtn.Size = new System.Drawing.Size(61, 21);
            this.drarinixAttachdlgBrowseBtn.TabIndex = 5;
            this.drarinixAttachdlgBrowseBtn.Text = "Browse...";
            this.drarinixAttachdlgBrowseBtn.Click += new System.EventHandler(this.drarinixAttachdlgBrowseBtn_Click);
            // 
            // drarinixAttachdlgbrowsefileRadioBtn
            // 
            appearance50.FontData.Name = "Arial";
            this.drarinixAttachdlgbrowsefileRadioBtn.Appearance = appearance50;
            this.drarinixAttachdlgbrowsefileRadioBtn.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.drarinixAttachdlgbrowsefileRadioBtn.ItemOrigin = new System.Drawing.Point(10, 10);
            valueListItem11.DataValue = "Default Item";
            valueListItem11.DisplayText = "Browse file(s) to attach";
            this.drarinixAttachdlgbrowsefileRadioBtn.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11});
            this.drarinixAttachdlgbrowsefileRadioBtn.ItemSpacingHorizontal = 10;
            this.drarinixAttachdlgbrowsefileRadioBtn.Location = new System.Drawing.Point(6, 169);
            this.drarinixAttachdlgbrowsefileRadioBtn.Name = "drarinixAttachdlgbrowsefileRadioBtn";
            this.drarinixAttachdlgbrowsefileRadioBtn.Size = new System.Drawing.Size(419, 59);
            this.drarinixAttachdlgbrowsefileRadioBtn.TabIndex = 3;
            this.drarinixAttachdlgbrowsefileRadioBtn.ValueChanged += new System.EventHandler(this.drarinixAttachdlgbrowsefileRadioBtn_ValueChanged);
            // 
            // drarinixAttachdlgListView
            // 
            appearance51.BackColorDisabled = System.Drawing.SystemColors.Control;
            this.drarinixAttachdlgListView.Appearance = appearance51;
            this.drarinixAttachdlgListView.ItemSettings.HideSelection = false;
            this.drarinixAttachdlgListView.Location = new System.Drawing.Point(32, 50);
            this.drarinixAttachdlgListView.Name = "drarinixAttachdlgListView";
            this.drarinixAttachdlgListView.Size = new System.Drawing.Size(380, 101);
            this.drarinixAttachdlgListView.TabIndex = 2;
            this.drarinixAttachdlgListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.drarinixAttachdlgListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.drarinixAttachdlgListView.ViewSettingsList.MultiColumn = false;
            // 
            // drarinixAttachdlgopenfilesRadioBtn
            // 
            appearance52.FontData.Name = "Arial";
            this.drarinixAttachdlgopenfilesRadioBtn.Appearance = appearance52;
            this.drarinixAttachdlgopenfilesRadioBtn.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.drarinixAttachdlgopenfilesRadioBtn.CheckedIndex = 0;
            this.drarinixAttachdlgopenfilesRadioBtn.ItemOrigin = new System.Drawing.Point(10, 10);
            valueListItem21.DataValue = "Default Item";
            valueListItem21.DisplayText = "Attach from opened file(s)";
            this.drarinixAttachdlgopenfilesRadioBtn.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21});
            this.drarinixAttachdlgopenfilesRadioBtn.ItemSpacingHorizontal = 10;
            this.drarinixAttachdlgopenfilesRadioBtn.Location = new System.Drawing.Point(6, 21);
            this.drarinixAttachdlgopenfilesRadioBtn.Name = "drarinixAttachdlgopenfilesRadioBtn";
            this.drarinixAttachdlgopenfilesRadioBtn.Size = new System.Drawing.Size(419, 157);
            this.drarinixAttachdlgopenfilesRadioBtn.TabIndex = 1;
            this.drarinixAttachdlgopenfilesRadioBtn.Text = "Attach from opened file(s)";
            this.drarinixAttachdlgopenfilesRadioBtn.ValueChanged += new System.EventHandler(this.drarinixAttachdlgopenfilesRadioBtn_ValueChanged);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.drarinixLinkLabel1);
            this.ultraTabPageControl2.Controls.Add(this.cceattachdlgerrLabel);
            this.ultraTabPageControl2.Controls.Add(this.pictureBox2);
            this.ultraTabPageControl2.Controls.Add(this.ccedelmsglbl);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(458, 471);
            // 
            // drarinixLinkLabel1
            // 
            this.drarinixLinkLabel1.Location = new System.Drawing.Point(15, 289);
            this.drarinixLinkLabel1.Name = "drarinixLinkLabel1";
            this.drarinixLinkLabel1.Size = new System.Drawing.Size(311, 27);
            this.drarinixLinkLabel1.TabIndex = 6;
            this.drarinixLinkLabel1.TabStop = true;
            this.drarinixLinkLabel1.Value = "Click <span style=\"font-weight:bold;\">Back</span> to attach file(s) again.<br/>Clic" +
    "k <span style=\"font-weight:bold;\">Close</span> to exit.<br/>";
            // 
            // cceattachdlgerrLabel
            // 
            appearance53.TextHAlignAsString = "Left";
            appearance53.TextVAlignAsString = "Top";
            this.cceattachdlgerrLabel.Appearance = appearance53;
            this.cceattachdlgerrLabel.Location = new System.Drawing.Point(15, 120);
            this.cceattachdlgerrLabel.Name = "cceattachdlgerrLabel";
            this.cceattachdlgerrLabel.Size = new System.Drawing.Size(428, 81);
            this.cceattachdlgerrLabel.TabIndex = 5;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(1, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 60);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // ccedelmsglbl
            // 
            appearance59.BackColor = System.Drawing.Color.Transparent;
            appearance59.FontData.BoldAsString = "True";
            appearance59.ForeColor = System.Drawing.Color.DimGray;
            appearance59.TextHAlignAsString = "Left";
            appearance59.TextVAlignAsString = "Middle";
            this.ccedelmsglbl.Appearance = appearance59;
            this.ccedelmsglbl.Font = new System.Drawing.Font("Arial", 18.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ccedelmsglbl.Location = new System.Drawing.Point(61, 15);
            this.ccedelmsglbl.Name = "ccedelmsglbl";
            this.ccedelmsglbl.Size = new System.Drawing.Size(391, 45);
            this.ccedelmsglbl.TabIndex = 0;
            this.ccedelmsglbl.Text = "File Information";
            // 
            // DRARINIXAttachmentsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(460, 499);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DRARINIXAttachmentsDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attachments";
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAttachedFilesGroupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAttachdlgGroupBox)).EndInit();
            this.drarinixAttachdlgGroupBox.ResumeLayout(false);
            this.drarinixAttachdlgGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAttachdlgbrowseEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAttachdlgbrowsefileRadioBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAttachdlgListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixAttachdlgopenfilesRadioBtn)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Member Variables

        /// <summary>
        /// The document that receives attachments. It is left out of the open-files list and is the
        /// route to the main application.
        /// </summary>
        private DRARINIX.EnSuiteUIUtility.IDocument m_doc = null;
        /// <summary>
        /// List view supplied by the caller and hosted inside the attached-files group box.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXListView drarinixAttachmentstabListView;
        /// <summary>
        /// Can be null, which Dispose checks before using it.
        /// </summary>
        private IContainer components;
        #endregion
        private UltraTabPageControl ultraTabPageControl1;
        private DRARINIXGroupBox drarinixAttachdlgGroupBox;
        /// <summary>
        /// Read-only. Text shows the quoted file names, while Tag holds the string[] of full paths
        /// that GetSelectedFile returns.
        /// </summary>
        private DRARINIXEditBox drarinixAttachdlgbrowseEditBox;
        private DRARINIXButton drarinixAttachdlgBrowseBtn;
        /// <summary>
        /// Single-item option control. CheckedIndex 0 means chosen and -1 means cleared, and the
        /// helpers keep this one and the open-files control mutually exclusive.
        /// </summary>
        private DRARINIXRadioButton drarinixAttachdlgbrowsefileRadioBtn;
        /// <summary>
        /// Each item's text is a file name and its Tag is the full path. Its Enabled state is what
        /// GetSelectedFile uses to pick the source.
        /// </summary>
        private DRARINIXListView drarinixAttachdlgListView;
        private DRARINIXRadioButton drarinixAttachdlgopenfilesRadioBtn;
        private DRARINIXLabel drarinixTitleLabel1;
        private UltraTabPageControl ultraTabPageControl2;
        private DRARINIXLabel ccedelmsglbl;
        private PictureBox pictureBox2;
        private DRARINIXLabel cceattachdlgerrLabel;
        private DRARINIXLinkLabel drarinixLinkLabel1;
        private PictureBox pictureBox1;
        private DRARINIXLabel drarinixLabel2;
        private DRARINIXGroupBox drarinixAttachedFilesGroupBox;
	}
}
