/*
 * Searches folders for files by category, name pattern, a word in the file's text and a phrase in
 * its summary fields, and lists the matches in a result view. On load, the look-in combo is filled
 * with folders and drives, and the filter list is built from the checked category boxes through
 * supportedList. A Search click turns the chosen location into one folder or a ';'-split list of
 * roots, gathers the selected extensions and file types into shared lists, and runs a FileSearch
 * scanner on each root. The scanner hands back batches of paths, which are narrowed, tested and
 * added as items tagged with their FileInfo. The Stop button, the context menu, double-click and
 * view changes all work through the bProcessCancelled flag and those FileInfo tags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Application = System.Windows.Forms.Application;
using ContextMenu = Infragistics.Win.IGControls.IGContextMenu;
using MenuItem = Infragistics.Win.IGControls.IGMenuItem;

namespace DRARINIX.Documents
{
    /// <summary>
    /// Summary description for SearchFiles.
    /// </summary>
    public class SearchFiles : DocumentBase, IDocument
    {
        #region Protected/Private Variables
        /// <summary>
        /// Roots split out of a ';'-separated combo tag. A new list is made on each Search click,
        /// and an empty list means m_DirectoryName is the only folder to search.
        /// </summary>
        ArrayList dirArrayList;
        /// <summary>
        /// Lowered extensions and patterns taken from the selected filter items, for example "dwg",
        /// "asm.*" or "*". IsFileMatched and IsExtensionAcceptable read it, and each scanner gets
        /// its own copy.
        /// </summary>
        ArrayList selectedExtList;
        /// <summary>
        /// Holds the "ProEAssembly" and "ProEPart" markers that let IsFileMatched accept files
        /// identified by content.
        /// </summary>
        ArrayList selectedProEList = null;
        /// <summary>
        /// Lowered file types of the selected filter items. A file whose type FileDialogs knows
        /// must have that type in this list to match.
        /// </summary>
        ArrayList selectedFileTypeList = null;
        /// <summary>
        /// The path searched when dirArrayList is empty. It is set only after ObtainDirName returns
        /// a non-null result.
        /// </summary>
        string m_DirectoryName;
        /// <summary>
        /// True while the result view holds only the no-results message item. Tooltips, selection
        /// and right-click handling check it.
        /// </summary>
        bool bIsNoResultsFound = false;
        /// <summary>
        /// Set by Stop and cleared at the start of each search. It is polled between roots and
        /// between files.
        /// </summary>
        bool bProcessCancelled = false;
        /// <summary>
        /// True only while ShowEmptyListString switches the view itself, so m_lstView_ViewChanged
        /// does not rebuild the items.
        /// </summary>
        bool bLocallyChangingViewStyle = false;
        /// <summary>
        /// The view style in use for the results. It marks the checked entry in the view menu and
        /// decides whether the message needs the List view.
        /// </summary>
        UltraListViewStyle lastAppliedViewStyle;
        /// <summary>
        /// The one menu attached to the result view. Its entries are replaced on every right-click.
        /// </summary>
        ContextMenu contextMenu1;
        /// <summary>
        /// Scanner for the root being searched, replaced for each root. Stop and
        /// IsExtensionAcceptable use it, so it stays null until the first search.
        /// </summary>
        private FileSearch m_GetFiles = null;
        #endregion

        #region Designer Variables
        /// <summary>
        /// Designer container that owns the context-menu image list. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected DRARINIX.LorlaLio.DRARINIXBasePane drarinixBasePane1;
        protected System.Windows.Forms.SplitContainer m_SearchSplitContainer;
        protected System.Windows.Forms.GroupBox m_grpSearch;
        /// <summary>
        /// Result view whose items carry FileInfo tags. The message item is the only item without
        /// one.
        /// </summary>
        protected DRARINIX.LorlaLio.DRARINIXListView m_lstView;
        protected DRARINIX.LorlaLio.DRARINIXCheckBox m_chkDrawingFiles;
        protected DRARINIX.LorlaLio.DRARINIXCheckBox m_chkAssemPartFile;
        protected DRARINIX.LorlaLio.DRARINIXCheckBox m_chkPictures;
        protected DRARINIX.LorlaLio.DRARINIXLabel m_lblCaption;
        protected DRARINIX.LorlaLio.DRARINIXButton m_btnSearch;
        /// <summary>
        /// Stop sits at the same location as Search, and only one of the two is visible at a time.
        /// </summary>
        protected DRARINIX.LorlaLio.DRARINIXButton m_btnCancel;
        protected DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel3;
        /// <summary>
        /// Phrase matched against the summary fields by MetaDataSearch.
        /// </summary>
        protected DRARINIX.LorlaLio.DRARINIXTextBox m_phrasefileSummery;
        protected DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel2;
        protected DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel1;
        /// <summary>
        /// Name pattern that is passed to the scanner ("*.*" when blank) and also added to the
        /// filter list as its own item.
        /// </summary>
        protected DRARINIX.LorlaLio.DRARINIXTextBox m_partfileName;
        /// <summary>
        /// Word searched for in file contents by WordSearch.
        /// </summary>
        protected DRARINIX.LorlaLio.DRARINIXTextBox m_phrasefile;
        /// <summary>
        /// Look-in combo. Item tags hold a path string, a ';'-separated root list or a
        /// DirectoryInfo.
        /// </summary>
        protected Infragistics.Win.UltraWinEditors.UltraComboEditor m_comDrives;
        protected DRARINIX.LorlaLio.DRARINIXLabel m_lblDrive;
        /// <summary>
        /// Filter types of the checked categories. Each item's tag holds its extensions, and the
        /// selected items drive the search.
        /// </summary>
        protected DRARINIX.LorlaLio.DRARINIXListView m_lstExtension;
        protected DRARINIX.LorlaLio.DRARINIXLabel m_lblExtension;
        protected DRARINIX.LorlaLio.DRARINIXGroupBox m_grpExtension;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Panel panel2;
        protected DRARINIX.LorlaLio.DRARINIXCheckBox m_chkOtherFiles;
        /// <summary>
        /// Images for the context menu. "Open" uses index 0 and "Open File Location" uses index 1.
        /// </summary>
        private System.Windows.Forms.ImageList m_contextmenu_imagelist;
        #endregion

        #region Constructors/Destructors
        /// <summary>
        /// InitializeUI must run after InitializeComponent, because it configures m_lstView, which
        /// the designer code creates.
        /// </summary>
        public SearchFiles()
        {
            InitializeComponent();
            InitializeUI();
        }
        /// <summary>
        /// The document name is set to "Search" here, before InitializeUI runs.
        /// </summary>
        public SearchFiles(string documentName)
        {
            InitializeComponent();
            DocumentName = "Search";
            InitializeUI();
        }
        #endregion
        #region Private Functions
        /// <summary>
        /// Columns are found by header text, not by key, so renaming the "Size" or "Date Modified"
        /// header drops its format. With the size format, a Size of 1234 shows as "1,234 KB".
        /// </summary>
        void ChangeSubItemColumnFormat()
        {
            foreach (UltraListViewSubItemColumn column in m_lstView.SubItemColumns)
            {
                if (column.Text == "Size")
                {
                    column.Format = FileSizeFormat;
                }
                if (column.Text == "Date Modified")
                {
                    column.Format = DateFormat;
                }
            }
        }
        /// <summary>
        /// Puts the result view into the same image-size and multi-column state that
        /// ResetListAndDetailsViewApperance restores before each search, then attaches the shared
        /// context menu.
        /// </summary>
        void InitializeUI()
        {

            ChangeSubItemColumnFormat();
            // The menu object is created once here. PopulateListViewContextMenu only swaps its
            // entries.
            contextMenu1 = new ContextMenu();
            contextMenu1.ImageList = m_contextmenu_imagelist;
            contextMenu1.Style = MenuStyle.Office2007;
            m_lstView.ContextMenu = contextMenu1;
            m_lstView.ViewSettingsList.MultiColumn = true;
            m_lstView.ViewSettingsList.ImageSize = new Size(-1, -1);
            m_lstView.ViewSettingsDetails.SubItemColumnsVisibleByDefault = true;
            m_lstView.ViewSettingsTiles.SubItemsVisibleByDefault = true;
            m_lstView.ItemSettings.SubItemsVisibleInToolTipByDefault = true;
        }
        #endregion

        #region Supported List

        /// <summary>
        /// Maps a DOCUMENTTYPE key to the ArrayList returned by FileDialogs.GetSupportedFilterList
        /// for that type. UpdateExtensionListBox adds and removes entries as the boxes change, and
        /// AddFileToListView reads the IMAGE entry. Since this is a Hashtable, the order in which
        /// the categories are listed follows the hash order, not the order of the boxes.
        /// </summary>
        Hashtable supportedList = new Hashtable();

        #endregion

        #region Minimum Splitter Distance

        /// <summary>
        /// Lower bound in pixels that the Panel1 paint handler enforces on the splitter.
        /// </summary>
        readonly int minimumSplitterDistance = 250;

        #endregion – Minimum Splitter Distance

        #region IDocument Members
        #region Interface Methods Implementation - DOCSYS API
        /// <summary>
        /// Identifies this tab to the document system as the search document.
        /// </summary>
        public Int16 GetDocumentType()
        {
            return DOCUMENTTYPE.SEARCH;
        }

        /// <summary>
        /// The tab supplies no toolstrip, so null is returned.
        /// </summary>
        public System.Windows.Forms.ToolStrip[] GetToolStrip()
        {
            return null;
        }

        /// <summary>
        /// Looks for the icon under the application's startup folder and returns null when the file
        /// does not exist, so callers must allow for no icon.
        /// </summary>
        public string GetIcon()
        {
            string iconPath = System.Windows.Forms.Application.StartupPath + @"\Images\SearchDoc.ico";
            if (System.IO.File.Exists(iconPath))
            {
                return iconPath;
            }
            return null;
        }

        #endregion
        #endregion

        #region Form Load Event Handler

        /// <summary>
        /// Fills the look-in combo in a fixed order: Browse..., MyDocuments, Desktop, My Computer,
        /// Local Drives, then one entry per logical drive. Browse... has no tag, so ObtainDirName
        /// gives null for it and m_comDrives_SelectionChangeCommitted opens the folder dialog
        /// instead. The filter list is built last, from the designer's initial box states.
        /// </summary>
        private void SearchFiles_Load(object sender, EventArgs e)
        {
            // Clearing first keeps a second load from duplicating entries.
            m_comDrives.Items.Clear();
            ValueListItem valueItem = new ValueListItem();
            valueItem.DisplayText = "Browse...";

            m_comDrives.Items.Add(valueItem);
            // Icons are fetched by index from DRARINIXUtilities.GetDesktopIcon, and the indexes
            // are passed as given.
            Bitmap DeskIcon = DRARINIXUtilities.GetDesktopIcon(34);
            Bitmap MycomputerIcon = DRARINIXUtilities.GetDesktopIcon(15);
            Bitmap MyDocIcon = DRARINIXUtilities.GetDesktopIcon(126);
            Bitmap DiskFixedIcon = DRARINIXUtilities.GetDesktopIcon(8);
            Bitmap DiskCDIcon = DRARINIXUtilities.GetDesktopIcon(11);
            Bitmap DiskNetworkIcon = DRARINIXUtilities.GetDesktopIcon(17);
            Bitmap DiskRemoveableIcon = DRARINIXUtilities.GetDesktopIcon(121);

            ValueListItem DocItem = new ValueListItem();
            DocItem.Appearance.Image = MyDocIcon;
            DocItem.DisplayText = "MyDocuments";
            // A plain path tag holds no ';', so ObtainDirName returns it as a single folder and
            // leaves dirArrayList empty.
            DocItem.Tag = MyDocumentsPath;
            m_comDrives.Items.Add(DocItem);

            ValueListItem DeskItem = new ValueListItem();
            DeskItem.Appearance.Image = DeskIcon;
            DeskItem.DisplayText = "Desktop";
            DeskItem.Tag = DesktopPath;
            m_comDrives.Items.Add(DeskItem);

            //My Computer
            string mycomp = GetStringList(StringListOption.MyComputer);
            // The My Computer tag lists the fixed, CD and removable roots, for example
            // "C:\;D:\;E:\;". If no drive qualifies, GetStringList returns null, the tag is null
            // and Search reports an invalid folder.
            ValueListItem MyComputer = new ValueListItem();
            MyComputer.Appearance.Image = MycomputerIcon;
            MyComputer.DisplayText = "My Computer";
            MyComputer.Tag = mycomp;
            m_comDrives.Items.Add(MyComputer);


            // The local-drive tag is the same ';'-separated list built by GetStringList, so
            // choosing it searches each fixed drive in turn.
            string localdrives = GetStringList(StringListOption.LocalHardDrives);
            ValueListItem LocalDrives = new ValueListItem();
            LocalDrives.Tag = localdrives;
            LocalDrives.Appearance.Image = DiskFixedIcon;
            // The raw list is shown in the text, so with fixed drives C and D the entry reads
            // "Local Drives (C:\;D:\;)".
            LocalDrives.DisplayText = "Local Drives (" + localdrives + ")";
            m_comDrives.Items.Add(LocalDrives);

            // Each root is probed through DriveInfo.DriveType. Only Unknown drives are left out of
            // the combo.
            string[] allDrives = System.IO.Directory.GetLogicalDrives();
            foreach (string dr in allDrives)
            {
                DriveInfo di = new DriveInfo(dr);
                DriveType driveType = di.DriveType;
                // Drive types that have no case below, such as a RAM disk, are still listed. They
                // get no image and show as "Unknown (X:)" through GetDisplayString.
                if (driveType != DriveType.Unknown)
                {
                    ValueListItem item = new ValueListItem();
                    // The display keeps only the drive letter and colon, so "C:\" shows as "C:".
                    // Roots shorter than two characters are shown unchanged.
                    string drive = (dr.Length >= 2) ? dr.Substring(0, 2) : dr;
                    string sDriveType = string.Format("{0} ({1})", GetDisplayString(driveType), drive);
                    switch (driveType)
                    {
                        //like DVD/ CD drive
                        case DriveType.CDRom:
                            item.Appearance.Image = DiskCDIcon;
                            break;

                        case DriveType.Fixed:
                            item.Appearance.Image = (DiskFixedIcon);
                            break;

                        case DriveType.Network:
                            item.Appearance.Image = (DiskNetworkIcon);
                            break;

                        case DriveType.Removable:
                            item.Appearance.Image = (DiskRemoveableIcon);
                            break;
                    }
                    // Single drives carry a DirectoryInfo tag. Its ToString is the root path, and
                    // that root contains no ';', so it is searched directly rather than through
                    // dirArrayList.
                    item.Tag = new DirectoryInfo(dr);
                    item.DisplayText = sDriveType;
                    m_comDrives.Items.Add(item);
                }
            }
            // Index 0 is "Browse...", so index 1 is the MyDocuments entry and becomes the default
            // search location. Inserting items before it would change that default.
            m_comDrives.Text = m_comDrives.Items[1].DisplayText;
            // The category boxes start checked in the designer, so the first filter list covers
            // every category, with every type selected.
            UpdateExtensionListBox();
        }
        #endregion

        #region Protected Event Handlers

        /// <summary>
        /// Resolves the combo selection to a search path, or returns null. It also fills
        /// dirArrayList as a side effect, so the caller must create that list first. The list is
        /// read through SelectedItem when an item is chosen and through the typed text otherwise.
        /// </summary>
        string ObtainDirName()
        {
            string sDirName = null;

            if (m_comDrives.SelectedItem != null)
            {
                if (m_comDrives.SelectedItem.Tag != null)
                {
                    // A DirectoryInfo tag converts to its root path here. A string tag is used as
                    // it is.
                    sDirName = m_comDrives.SelectedItem.Tag.ToString();
                    if (sDirName.Contains(";"))
                    {
                        string tmpString = sDirName;
                        string strTmp = tmpString;
                        // Example: for "C:\;D:\;" the first index is 3, so "C:\" is added and the
                        // remainder becomes "D:\;". That gives "D:\", then the remainder is empty,
                        // index is -1 and the loop ends.
                        int index = strTmp.IndexOf(';');

                        // The tag is split on ';' and each segment before a separator goes into
                        // dirArrayList. For "C:\;D:\;" the loop adds "C:\" and "D:\". Text after
                        // the last ';' is added only if a ';' follows it, and the loop stops if a
                        // ';' is the first character. The full tag is still returned, so the
                        // Search button's null check passes.
                        while (index > 0)
                        {

                            strTmp = strTmp.Remove(index);
                            dirArrayList.Add(strTmp);
                            tmpString = tmpString.Remove(0, index + 1);
                            strTmp = tmpString;
                            index = strTmp.IndexOf(';');

                        }
                    }
                }
            }
            else
            {
                // With no selected item, the combo text is taken as a typed path. It is used only
                // if the directory exists. Exceptions from Directory.Exists leave the result null,
                // which the Search button reports as an invalid folder.
                string tmpDir = m_comDrives.Text;

                //the "MyDocuments" entry is resolved to the user's documents folder.
                if (tmpDir == "MyDocuments")
                {
                    tmpDir = MyDocumentsPath;
                }

                // Directory.Exists checks the typed text as the file system sees it. Text that is
                // not an existing directory leaves the result null.
                try
                {
                    if (Directory.Exists(tmpDir))
                        sDirName = tmpDir;
                }
                catch
                {
                    sDirName = null;
                }
            }

            return sDirName;
        }

        /// <summary>
        /// Keeps supportedList in step with the four category boxes, then rebuilds m_lstExtension
        /// from scratch with every filter type selected. It runs at load and from each box handler,
        /// and clearing the list removes any name-pattern item, which those handlers add again. The
        /// method is virtual, so a derived document can replace the whole rebuild.
        /// </summary>
        protected virtual void UpdateExtensionListBox()
        {
            //I dont want to run the below UpdateExtensionListBox()
             // during development time
            if(Process.GetCurrentProcess().ProcessName == "devenv")
            {
                return;
            }
            // The same INDRAW option is passed to every FileDialogs call in this method, so the
            // lists and their extensions come from one dialog setting.
            FILEDIALOGOPTION option = FILEDIALOGOPTION.INDRAW;
            if (m_chkOtherFiles.CheckState == CheckState.Checked)
            {
                // supportedList caches one filter list per document type. A type's list is fetched
                // only when its box is first checked and is dropped when the box is unchecked.
                if (!supportedList.Contains(DOCUMENTTYPE.FORMAT))
                {
                    // A filter list is fetched only when its key is missing, so checking a box
                    // that is already checked makes no new call.
                    supportedList.Add(DOCUMENTTYPE.FORMAT, FileDialogs.GetSupportedFilterList(DOCUMENTTYPE.FORMAT, option));
                }
            }
            else
            {
                if (supportedList.ContainsKey(DOCUMENTTYPE.FORMAT))
                {
                    supportedList.Remove(DOCUMENTTYPE.FORMAT);
                }
            }

            if (m_chkPictures.CheckState == CheckState.Checked)
            {
                if (!supportedList.Contains(DOCUMENTTYPE.IMAGE))
                {
                    supportedList.Add(DOCUMENTTYPE.IMAGE, FileDialogs.GetSupportedFilterList(DOCUMENTTYPE.IMAGE, option));
                }
            }
            else
            {
                if (supportedList.ContainsKey(DOCUMENTTYPE.IMAGE))
                {
                    supportedList.Remove(DOCUMENTTYPE.IMAGE);
                }
            }

            if (m_chkAssemPartFile.CheckState == CheckState.Checked)
            {
                if (!supportedList.Contains(DOCUMENTTYPE.CAD3D))
                {
                    // 3D models and tessellation formats are added and removed together, both
                    // keyed off the CAD3D entry. A CAD3D key without a TESSELATION key is never
                    // produced here.
                    supportedList.Add(DOCUMENTTYPE.CAD3D, FileDialogs.GetSupportedFilterList(DOCUMENTTYPE.CAD3D, option));
                    supportedList.Add(DOCUMENTTYPE.TESSELATION, FileDialogs.GetSupportedFilterList(DOCUMENTTYPE.TESSELATION, option));
                }
            }
            else
            {
                if (supportedList.ContainsKey(DOCUMENTTYPE.CAD3D))
                {
                    supportedList.Remove(DOCUMENTTYPE.CAD3D);
                    supportedList.Remove(DOCUMENTTYPE.TESSELATION);
                }
            }

            if (m_chkDrawingFiles.CheckState == CheckState.Checked)
            {
                if (!supportedList.Contains(DOCUMENTTYPE.CAD2D))
                {
                    supportedList.Add(DOCUMENTTYPE.CAD2D, FileDialogs.GetSupportedFilterList(DOCUMENTTYPE.CAD2D, option));
                }
            }
            else
            {
                if (supportedList.ContainsKey(DOCUMENTTYPE.CAD2D))
                {
                    supportedList.Remove(DOCUMENTTYPE.CAD2D);
                }
            }

            m_lstExtension.Items.Clear();
            // Every cached category is listed, and each filter type name becomes one item.
            foreach (var val in supportedList.Values)
            {
                // Each value is the ArrayList stored by GetSupportedFilterList above, and each
                // entry is one filter type name.
                ArrayList types = val as ArrayList;
                for (int i = 0; i < types.Count; i++)
                {
                    string sType = types[i].ToString();
                    // The extensions for the type are fetched with the same option. They travel in
                    // the item's tag to ObtainSelectedExtensionList.
                    ArrayList exts = FileDialogs.GetFilterExtensions(sType, option);
                    UltraListViewItem tmpItem = new UltraListViewItem(sType, null);
                    // The tag holds the extensions of the filter type. ObtainSelectedExtensionList
                    // reads it to build the extension list for the search.
                    tmpItem.Tag = exts;
                    m_lstExtension.Items.Add(tmpItem);
                    // Every filter type starts selected, so by default a search covers all
                    // extensions of the checked categories.
                    m_lstExtension.SelectedItems.Add(tmpItem);
                }
            }

        }

        /// <summary>
        /// Empties and drops the three selection lists. The scanner keeps its own copy of the
        /// extension list, so a scan that is already running does not see this.
        /// </summary>
        private void ClearSelectedList()
        {
            if (selectedExtList != null)
            {
                selectedExtList.Clear();
                selectedExtList = null;
            }
            if (selectedProEList != null)
            {
                selectedProEList.Clear();
                selectedProEList = null;
            }

            if (selectedFileTypeList != null)
            {
                selectedFileTypeList.Clear();
                selectedFileTypeList = null;
            }
        }

        /// <summary>
        /// Builds the three selection lists from the selected filter items, in the order they were
        /// selected. For an item tagged with "dwg" and "dxf", both go into selectedExtList once
        /// each, and the type from GetFilterFileType for its text goes into selectedFileTypeList.
        /// CycleTheInputDirectory and IsFileMatched read the result.
        /// </summary>
        private void ObtainSelectedExtensionList()
        {
            ClearSelectedList();

            selectedExtList = new ArrayList();
            selectedProEList = new ArrayList();
            selectedFileTypeList = new ArrayList();

            foreach (UltraListViewItem item in m_lstExtension.SelectedItems)
            {
                // The name-pattern item is the one whose text equals the file-name box. Its
                // extensions come from the typed names, split on commas and spaces. For "a.DWG,
                // b.pdf" this gives "dwg" and "pdf".
                if (item.Text == m_partfileName.Text)
                {
                    string[] filenames = item.Text.Split(new char[] { ',', ' ' });
                    for (int i = 0; i < filenames.Length; i++)
                    {
                        filenames[i] = filenames[i].Trim();
                        int index = filenames[i].LastIndexOf('.');
                        // Only a dot after the first character counts as the start of an
                        // extension, so ".dwg" on its own counts as a name with no extension.
                        if (index > 0)
                        {
                            string fext = filenames[i].Substring(index + 1).ToLower();
                            if (!selectedExtList.Contains(fext))
                            {
                                selectedExtList.Add(fext);
                            }
                            // selectedFileTypeList takes the bare extension as well and may hold
                            // repeats. Only Contains tests read it, so repeats make no difference.
                            selectedFileTypeList.Add(fext);
                        }
                        else if (!selectedExtList.Contains("*") && m_lstExtension.SelectedItems.Count == 1)
                        {
                            // Example: typing "bracket" and leaving only the pattern item selected
                            // gives ["*"], which IsFileMatched accepts for every file.
                            selectedExtList.Add("*");
                        }
                    }
                }

                ArrayList exts = item.Tag as ArrayList;
                if (exts == null)
                {
                    // An item without an extension list ends the whole scan, so items after it in
                    // the selection are not read. The name-pattern item is added with text only,
                    // so it has no such list.
                    return;
                }
                foreach (string ext in exts)
                {
                    // Lowering here matches the lowered text IsFileMatched compares, so "DWG" and
                    // "dwg" are treated as the same extension.
                    string sExt = (ext as string).ToString().ToLower();
                    if (!selectedExtList.Contains(sExt))
                    {
                        selectedExtList.Add(sExt);
                    }
                    // The "asm.*" and "prt.*" patterns also set the ProE assembly and part flags,
                    // which IsFileMatched checks for files matched by content instead of
                    // extension.
                    if (sExt == "asm.*")
                    {
                        selectedProEList.Add("ProEAssembly");
                    }
                    if (sExt == "prt.*")
                    {
                        selectedProEList.Add("ProEPart");
                    }
                }
                // A type name that FileDialogs cannot resolve returns null and is skipped.
                string fileType = FileDialogs.GetFilterFileType(item.Text);
                if (fileType != null)
                {
                    selectedFileTypeList.Add(fileType.ToLower());
                }
                // DoEvents keeps the window responsive while the selection is read. Other event
                // handlers can run at this point.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The Search button is hidden and Stop is shown for the whole run. dirArrayList is
        /// recreated before ObtainDirName fills it, so lists from earlier searches never carry
        /// over.
        /// </summary>
        protected void m_btnSearch_Click(object sender, System.EventArgs e)
        {
            // Both flags are reset so that a Stop or empty result from the previous run does not
            // affect this one.
            bIsNoResultsFound = false;
            bProcessCancelled = false;
            m_btnSearch.Visible = false;
            m_btnCancel.Visible = true;
            dirArrayList = new ArrayList();
            // ObtainDirName adds roots to dirArrayList, so it has to run after the new list is
            // created above.
            string tempDir = ObtainDirName();
            if (tempDir == null)
            {
                m_btnCancel.Visible = false;
                m_btnSearch.Visible = true;
                // On an invalid location the buttons are restored before the message is shown. The
                // result list and the selection lists are left as they were.
                GeneralUI.ActivateErrorMsgWnd(null, "Search Files", "Invalid Folder", "Please provide a valid folder path");
                return;
            }
            // The extension lists must be built before CycleTheInputDirectory, which reads
            // selectedExtList first.
            ObtainSelectedExtensionList();
            m_DirectoryName = tempDir;
            CycleTheInputDirectory();
            // The button swap-back follows CycleTheInputDirectory's return, so Stop stays visible
            // while the roots are processed.
            m_btnSearch.Visible = true;
            m_btnCancel.Visible = false;
        }

        /// <summary>
        /// Single-column layout with no images, used only while the view shows the message line.
        /// </summary>
        private void RemoveListAndDetailsViewApperance()
        {
            m_lstView.ViewSettingsList.MultiColumn = false;
            m_lstView.ViewSettingsList.ImageSize = new Size(0, 0);
            m_lstView.ViewSettingsDetails.ImageSize = new Size(0, 0);
        }

        /// <summary>
        /// Puts back the values InitializeUI set, undoing the message layout before new results are
        /// added.
        /// </summary>
        private void ResetListAndDetailsViewApperance()
        {
            m_lstView.ViewSettingsList.MultiColumn = true;
            m_lstView.ViewSettingsList.ImageSize = new Size(-1, -1);
            m_lstView.ViewSettingsDetails.ImageSize = new Size(-1, -1);
        }

        /// <summary>
        /// bIsNoResultsFound marks the only item as the message. Right-click menus, tooltips and
        /// selection treat it as no file.
        /// </summary>
        private void ShowEmptyListString()
        {
            bIsNoResultsFound = true;
            if (lastAppliedViewStyle == UltraListViewStyle.Icons || lastAppliedViewStyle == UltraListViewStyle.Tile || lastAppliedViewStyle == UltraListViewStyle.Thumbnails)
            {
                //The icons, tiles and thumbnails views do not show the message "Search is complete. There are no results to display" well.
                //So we are setting the option to List in this case.
                bLocallyChangingViewStyle = true;
                // Setting View raises ViewChanged. With the flag set above, the handler leaves the
                // message item alone.
                m_lstView.View = UltraListViewStyle.List;
            }
            // With images off and single-column layout, the message shows as one plain line.
            RemoveListAndDetailsViewApperance();
            // The message item has no tag, so every FileInfo cast on it gives null, and
            // double-click, Open and icon lookup ignore it.
            UltraListViewItem tmpItem = new UltraListViewItem("Search is complete. There are no results to display", null);
            m_lstView.Items.Add(tmpItem);
            bLocallyChangingViewStyle = false;
        }

        /// <summary>
        /// Runs the search over m_DirectoryName, or over each root in dirArrayList, on a cleared
        /// result list. When nothing was added, it then shows the no-results message.
        /// selectedExtList must already be built, because it is read first.
        /// </summary>
        private void CycleTheInputDirectory()
        {
            bIsNoResultsFound = false;
            // Restores images and multi-column layout that a previous empty result may have
            // switched off.
            ResetListAndDetailsViewApperance();
            // With no extensions selected, nothing is scanned and the empty-result message is
            // shown at once.
            if (selectedExtList.Count == 0)
            {
                m_lstView.Items.Clear();
                ShowEmptyListString();
                return;
            }
            m_lstView.Items.Clear();
            // Search catches every exception itself, so the cursor reset below is reached even
            // when a root fails.
            this.Cursor = Cursors.WaitCursor;
            // The view in use when the search starts is remembered. ShowEmptyListString may switch
            // to List and needs to know what was shown before.
            lastAppliedViewStyle = m_lstView.View;
            // An empty dirArrayList means a single folder was chosen. Otherwise each listed root
            // is searched until Stop is pressed.
            if (dirArrayList.Count == 0)
            {
                Search(m_DirectoryName);
            }
            else
            {
                foreach (string sDirPath in dirArrayList)
                {
                    // The flag is checked between roots. Within a root, Stop_Search on the scanner
                    // and the check in ApplyFileFilter end the work.
                    if (bProcessCancelled)
                        break;
                    Search(sDirPath);
                }
            }
            this.Cursor = Cursors.Default;
            // This also covers a search that was stopped before any file matched.
            if (m_lstView.Items.Count == 0)
            {
                ShowEmptyListString();
            }
        }

        /// <summary>
        /// Turns one path into a result item with In Folder, Size, Type and Date Modified values
        /// and an image, then appends it. ApplyFileFilter calls it for each match, and the
        /// view-change handler calls it to rebuild the list.
        /// </summary>
        private void AddFileToListView(string fileName)
        {
            bool isImageFile = false;

            FileInfo fInfo = new FileInfo(fileName);

            // pos is the index after the last dot, or 0 when there is no dot. For "part.STEP" the
            // extension is "STEP".
            int pos = fileName.LastIndexOf('.') + 1;
            // For "archive.tar.gz" the extension taken here is "gz", the text after the last dot.
            string ft = fileName.Remove(0, pos);
            string type = null;
            // Only the image filter list decides the Type column. Without the Image Files box,
            // type stays null and the column is empty.
            foreach (DictionaryEntry entry in supportedList)
            {
                // Example: for "photo.Png" with Image Files checked, the lowered "png" is looked
                // up in the IMAGE list. A hit gives "PNG Image" and a miss gives "PNG File".
                if (entry.Key.Equals(DOCUMENTTYPE.IMAGE))
                {
                    //this condition will be for Thumbnails. we need to display only images for this condition.
                    if ((entry.Value as ArrayList).Contains(ft.ToLower()))
                    {
                        isImageFile = true;
                        type = ft.ToUpper() + " Image";
                    }
                    else
                    {
                        type = ft.ToUpper() + " File";
                    }

                }
            }

                // Sub-item positions follow the designer's column order: In Folder, Size, Type,
                // Date Modified. Reordering those columns requires changing these indexes.
                UltraListViewSubItem[] sub = new UltraListViewSubItem[m_lstView.SubItemColumns.Count];

                for (int j = 0; j < sub.Length; j++)
                {
                    sub[j] = new UltraListViewSubItem();
                }
                // The folder goes in the first sub-item, and the item text holds only the file
                // name.
                sub[0].Value = fInfo.DirectoryName;
                // Size is rounded up to whole kilobytes, so 1 byte shows as 1 KB and 1025 bytes as
                // 2 KB. Only an empty file shows 0 KB.
                sub[1].Value = (long)Math.Ceiling((fInfo.Length / 1024d));
                sub[2].Value = type;
                sub[3].Value = fInfo.LastWriteTime;

                // The designer sorts the main column in ascending order, so new items take their
                // place by name, not by the order they were found.
                UltraListViewItem txtItem = new UltraListViewItem(fInfo.Name, sub);
                // The FileInfo tag is what double-click, the context menu and view rebuilding use
                // to find the file again.
                txtItem.Tag = fInfo;
                // Real thumbnails are drawn only for image files in Thumbnails view. All other
                // items get a shell icon by extension.
                if (m_lstView.View == UltraListViewStyle.Thumbnails && isImageFile == true)
                {
                    // The full image is loaded only to make the thumbnail and is disposed right
                    // after. The item keeps only the thumbnail.
                    Bitmap image = new Bitmap(fileName);
                    // Callback takes no parameters and returns a Boolean.  
                    // In this case, ThumbnailCallback does nothing and always 
                    // returns false.  
                    Image.GetThumbnailImageAbort myCallback = new
                        Image.GetThumbnailImageAbort(ThumbnailCallback);

                    // The thumbnail is requested at 200 by 200 pixels, and the abort callback
                    // always returns false.
                    System.Drawing.Image myThumbnail = image.GetThumbnailImage(200, 200, myCallback, IntPtr.Zero);
                    image.Dispose();
                    Size newSize = new Size(myThumbnail.Width, myThumbnail.Height);
                    txtItem.Appearance.Image = myThumbnail;
                }
                else
                {
                    SetAppearance(txtItem);
                }
                // Update repaints straight away. Together with DoEvents in ApplyFileFilter,
                // results appear as they are found.
                m_lstView.Items.Add(txtItem);
            m_lstView.Update();
        }

        private bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// The icon file is read from the startup folder on every call, and a new bitmap is made
        /// each time.
        /// </summary>
        private static void SetEnSuiteImage(UltraListViewItem item)
        {
            Icon itemIcon = new Icon(Application.StartupPath + @"\Images\Ensuite.ico");
            item.Appearance.Image = itemIcon.ToBitmap();
        }

        /// <summary>
        /// Picks the item's image from a per-extension appearance cache in the result view. Items
        /// without a FileInfo tag, such as the message item, are left unchanged.
        /// </summary>
        private void SetAppearance(UltraListViewItem item)
        {
            FileInfo file = item.Tag as FileInfo;
            if (file == null)
            {
                return;
            }
            // Lowering lets ".DWG" and ".dwg" share one cached appearance. A file with no
            // extension uses the key "_Small" or "_Large".
            var fileExtension = file.Extension.ToLower();

            IntPtr iconHandle = IntPtr.Zero;

            // Details and List use small shell icons, and the other views use large ones. The icon
            // size is part of the cache key.
            IconSize iconSize = (m_lstView.View == UltraListViewStyle.Details || m_lstView.View == UltraListViewStyle.List) ? IconSize.Small : IconSize.Large;

            // Appearances are cached per extension and size, for example ".dwg_Small", so the
            // shell is asked once per extension for each size.
            string key = string.Format("{0}_{1}", fileExtension, iconSize.ToString());
            if (m_lstView.Appearances.Exists(key))
            {
                item.Appearance = m_lstView.Appearances[key];
            }
            else
            {
                Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
                Icon icon = IconFromFileExtension(fileExtension, iconSize, out iconHandle);
                appearance.Key = key;
                appearance.Image = icon != null ? icon.ToBitmap() : null;
                // Add returns the new entry's index, and the item is given the stored entry so
                // that later items with the same key reuse it.
                int res = m_lstView.Appearances.Add(appearance);
                item.Appearance = m_lstView.Appearances[res];
            }
            // When the shell gives no icon, the application's own icon is used in its place.
            if (item.Appearance.Image == null)
            {
                SetEnSuiteImage(item);
            }
        }

        /// <summary>
        /// Asks the shell for the icon of an extension, and returns the icon together with its raw
        /// handle. Any exception in the lookup gives null and a zero handle.
        /// </summary>
        private static Icon IconFromFileExtension(string fileExtension, IconSize iconSize, out IntPtr handle)
        {
            handle = IntPtr.Zero;
            try
            {
                // The shell lookup expects a leading dot. "dwg" is sent as ".dwg".
                if (!fileExtension.StartsWith("."))
                {
                    fileExtension = "." + fileExtension;
                }
                SHFILEINFO shellFileInfo = new SHFILEINFO();
                // SHGFI_USEFILEATTRIBUTES lets the shell choose an icon from the extension alone,
                // without reading the file.
                SHGetFileInfo(fileExtension, 0, ref shellFileInfo, (uint)Marshal.SizeOf(shellFileInfo), SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (uint)iconSize);
                // The raw handle is passed back through the out parameter as well as wrapped in
                // the returned Icon.
                handle = shellFileInfo.hIcon;
                return Icon.FromHandle(shellFileInfo.hIcon);
            }
            catch
            {
                handle = IntPtr.Zero;
                return null;
            }
        }

        /// <summary>
        /// The values are the shell flags for large and small icons, OR-ed straight into the
        /// SHGetFileInfo flags.
        /// </summary>
        private enum IconSize : uint
        {
            Large = 0x000000000,
            Small = 0x000000001
        }

        /// <summary>
        /// The shell fills the SHFILEINFO passed by reference. Its size is passed as cbSizeFileInfo
        /// from Marshal.SizeOf.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

        private const uint SHGFI_ICON = 0x100;
        private const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;

        /// <summary>
        /// The layout must match the shell's SHFILEINFO: a 260-character display name and an
        /// 80-character type name.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SHFILEINFO
        {
            /// <summary>
            /// Filled with the icon handle because SHGFI_ICON is among the flags.
            /// </summary>
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };
        /// <summary>
        /// Decides from extension and type alone whether a found path passes. A lone "*" accepts
        /// every file. Otherwise FileDialogs is asked for the file's type and known extensions. A
        /// known type needs a selected or pattern-matched extension plus a selected type, or else a
        /// ProE part or assembly flag. An unknown type needs only its own extension, exact or by
        /// pattern. Example: "a.dwg" of known type with extension "dwg" selected still fails unless
        /// its type is in selectedFileTypeList.
        /// </summary>
        private bool IsFileMatched(string sFileName)
        {
            bool match = false;
            // A single "*" entry, from a typed name without an extension, accepts every file
            // without checking its type.
            if (selectedExtList.Count == 1 && selectedExtList[0].ToString() == "*")
            {
                return true;
            }

            // LastIndexOf returns -1 when there is no dot, so pos is 0 and the whole name is used
            // as the extension. For "README" the extension is "readme".
            int pos = sFileName.LastIndexOf('.') + 1;
            string ft = sFileName.Remove(0, pos).ToLower();
            FILEINFO fInfo = new FILEINFO();
            // fInfo comes back with eFileType, fileExtList and the other fields set as far as
            // FileDialogs recognises the file.
            FileDialogs.GetDoctypeFiletypeAndExtensions(sFileName, fInfo);
            // When the file dialogs know the file's type, the type must also be among the selected
            // file types. An extension match alone is not enough.
            if (fInfo.eFileType != null)//this condition will be false for a normal fileDialog.
            {
                bool isDrawingFile = false;
                if (fInfo.fileExtList != null)
                {
                    for (int i = 0; i < fInfo.fileExtList.Count; i++)
                    {
                        string sExt = fInfo.fileExtList[i].ToString().ToLower();
                        if (selectedExtList.Contains(sExt))
                        {
                            isDrawingFile = true;
                            break;
                        }
                        else
                        {
                            // When there is no exact hit, the selected entries are tried as
                            // patterns against this known extension.
                            if (IsExtensionAcceptable(sExt))
                            {
                                isDrawingFile = true;
                                break;
                            }
                        }
                    }
                }
                if (isDrawingFile)
                {
                    if (selectedFileTypeList.Contains(fInfo.eFileType.ToLower()))
                    {
                        match = true;
                    }
                }
                else
                {
                    // Files whose extension matched nothing are checked as ProE parts or
                    // assemblies. They are accepted only if the matching "prt.*" or "asm.*"
                    // pattern was selected.
                    bool bIsPartFile = false;
                    // This content check is reached only for a known type none of whose extensions
                    // were selected. bIsPartFile then tells parts from assemblies.
                    if (FileDialogs.IsProEngineerFile(sFileName, ref bIsPartFile).Equals(true))
                    {
                        if (bIsPartFile.Equals(true))
                        {
                            if (selectedProEList.Contains("ProEPart"))
                            {
                                match = true;
                            }
                        }
                        else
                        {
                            if(selectedProEList.Contains("ProEAssembly"))
                            {
                                match = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // For an unknown type, "b.txt" matches when "txt" is selected, or when a selected
                // pattern accepts "txt".
                if (selectedExtList.Contains(ft))//this conditions will be for a normal fileDialog.
                {
                    match = true;
                }
                else
                {
                    if (IsExtensionAcceptable(ft))
                    {
                        match = true;
                    }
                }
            }

            if (fInfo.fileExtList != null)
            {
                // The extension list filled by FileDialogs is emptied once the decision is made.
                fInfo.fileExtList.Clear();
            }

            return match;
        }

        /// <summary>
        /// Tries each selected entry in turn as a pattern against sExt through the scanner's
        /// IsExtensionMatched, and stops at the first hit.
        /// </summary>
        private bool IsExtensionAcceptable(string sExt)
        {
            // Pattern matching needs the scanner created in Search. Before the first search, only
            // exact extension matches succeed.
            if(m_GetFiles == null)
            {
                return false;
            }
            bool isMatch = false;
            foreach (string ext in selectedExtList)
            {
                if (m_GetFiles.IsExtensionMatched(ext, sExt))
                {
                    isMatch = true;
                    break;
                }
            }

            return isMatch;
        }

        /// <summary>
        /// Filters one batch from the scanner and adds each passing file. The extension test runs
        /// first, and only files that pass it have their text or summary read. Example: with "bolt"
        /// in the word box and an empty summary box, a matching file is added only when one of its
        /// lines contains "bolt".
        /// </summary>
        private void ApplyFileFilter(ArrayList FileName)
        {
            for (int i = 0; i < FileName.Count; i++)
            {
                // bProcessCancelled is set by the Stop handler. That handler can only run during
                // the DoEvents call below, so a cancel takes effect at the next file.
                if (bProcessCancelled)
                    break;

                bool bFileSearchFound = false;
                bool bFileSummarySearchFound = false;
                // The path is tested exactly as the scanner and FilterSearchFileList passed it.
                bool bIsMatchingExtension = IsFileMatched(FileName[i].ToString());
                if (bIsMatchingExtension)
                {
                    if (m_phrasefile.Text.Length > 0)
                    {
                        // Both phrases are lowered here, once for each file, and the search
                        // methods compare against lowered text.
                        bFileSearchFound = WordSearch(FileName[i].ToString(), m_phrasefile.Text.ToLower());
                    }
                    if (m_phrasefileSummery.Text.Length > 0)
                    {
                        bFileSummarySearchFound = MetaDataSearch(FileName[i].ToString(), m_phrasefileSummery.Text.ToLower());
                    }
                }

                // A file is added when every filled-in search box matched and its extension
                // matched. An empty box counts as matched only if the extension matched. With both
                // boxes empty, the extension match alone decides.
                if (
                    ((m_phrasefile.Text.Length > 0 && bFileSearchFound != false) ||
                    (m_phrasefile.Text.Length == 0 && bIsMatchingExtension != false)) &&
                    ((m_phrasefileSummery.Text.Length > 0 && bFileSummarySearchFound != false) ||
                    (m_phrasefileSummery.Text.Length == 0 && bIsMatchingExtension != false))
                   )
                {
                    AddFileToListView(FileName[i].ToString());
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Looks for a lowered phrase in the author, category, comments, keywords, subject and
        /// title summary fields. It returns false when FileMetaDataInfo finds no summary
        /// information. Example: a Title of "Gear Housing" matches "housing".
        /// </summary>
        private static bool MetaDataSearch(string FileName, string SearchInfo)
        {
            FileMetaDataInfo fm = new FileMetaDataInfo(FileName);
            bool isFound = false;

            if (fm.FindFileSummaryInformation())
            {
                // A file with all summary fields empty cannot match, since isFound stays false.
                // Searching uses a plain substring test on each lowered field.
                if ((fm.SummaryInfo.Author.Length == 0)
                    & (fm.SummaryInfo.Category.Length == 0)
                    & (fm.SummaryInfo.Comments.Length == 0)
                    & (fm.SummaryInfo.KeyWords.Length == 0)
                    & (fm.SummaryInfo.Subject.Length == 0)
                    & (fm.SummaryInfo.Title.Length == 0))
                {
                    isFound = false;
                }

                if ((fm.SummaryInfo.Author.ToLower().Contains(SearchInfo)) ||
                    (fm.SummaryInfo.Category.ToLower().Contains(SearchInfo)) ||
                    (fm.SummaryInfo.Comments.ToLower().Contains(SearchInfo)) ||
                    (fm.SummaryInfo.KeyWords.ToLower().Contains(SearchInfo)) ||
                    (fm.SummaryInfo.Subject.ToLower().Contains(SearchInfo)) ||
                    (fm.SummaryInfo.Title.ToLower().Contains(SearchInfo)))
                {
                    isFound = true;
                }
            }
            fm = null;
            return isFound;
        }

        /// <summary>
        /// Creates a new scanner for one root, hooks the batch handler and starts the scan.
        /// Exceptions from the constructor, the scan or the handlers are all caught here. A failing
        /// root therefore ends quietly, and CycleTheInputDirectory goes on to the next root.
        /// </summary>
        private void Search(string dirName)
        {
            try
            {
                // Example: "bracket*.dwg" in the name box is passed to the scanner as it is.
                string partName = m_partfileName.Text;
                if(string.IsNullOrEmpty(partName))
                {
                    partName = "*.*";
                }
                // The scanner gets a copy of selectedExtList, so clearing the field's list later
                // does not change a running scan. A blank name box becomes "*.*".
                m_GetFiles = new FileSearch(dirName, partName, new ArrayList(selectedExtList), true);
                // The scanner returns batches of found files through this handler. Each batch is
                // then filtered and added to the list.
                m_GetFiles.UserFileterFun += new UserFilterEvnt(m_GetFiles_UseFileter);
                m_GetFiles.ScanFile();
            }
            catch
            {
            }
        }

        /// <summary>
        /// MainApplication.FilterSearchFileList narrows each batch first. Only the paths it returns
        /// reach the extension, word and summary tests.
        /// </summary>
        private void m_GetFiles_UseFileter(ArrayList file)
        {
            ArrayList tempSearchResultFiles = MainApplication.FilterSearchFileList(file);
            ApplyFileFilter(tempSearchResultFiles);
        }

        /// <summary>
        /// Returns true at the first line whose lowered text contains searchWord. Example: "bolt"
        /// matches the line "M8 BOLT x 20".
        /// </summary>
        private static bool WordSearch(string FileName, string searchWord)
        {
            if (searchWord.Length == 0)
            {
                return false;
            }
            if (string.IsNullOrEmpty(searchWord))
            {
                return false;
            }
            // A search word containing a space never matches, so this search finds single words
            // only. Each line is compared in lower case. The caller already lowers the word.
            if (searchWord.Contains(" "))
            {
                return false;
            }

            // The file is read line by line as text, including binary files. It stops at the first
            // line that contains the word. A file that cannot be read (no access, held by another
            // program) does not match, and the scan goes on with the next file.
            try
            {
                // File.OpenText reads the file as UTF-8 text, one line at a time.
                using (StreamReader sw = System.IO.File.OpenText(FileName))
                {
                    String readString;
                    while ((readString = sw.ReadLine()) != null)
                    {
                        if (readString.ToLower().Contains(searchWord))
                        {
                            sw.Close();
                            return true;
                        }
                    }
                    sw.Close();
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            return false;
        }

        /// <summary>
        /// Opens one file through MainApplication.ViewFile as a one-item array with an empty
        /// options list. Files that IsUnSupportedFile rejects are skipped without any message.
        /// </summary>
        private void OpenNewDocument(string sFileName)
        {
            if (IsUnSupportedFile(sFileName).Equals(true))
            {
                return;
            }

            string[] filelist = new string[1];
            filelist[0] = sFileName;
            ArrayList objarrayList = new ArrayList();
            MainApplication.ViewFile(filelist, false, objarrayList);
            filelist = null;
            objarrayList.Clear();
            objarrayList = null;
        }

        #endregion

        #region Lists View Event Handlers

        /// <summary>
        /// The FileInfo tag is the only link back to the file. The message item has none and is
        /// ignored.
        /// </summary>
        private void m_lstView_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            FileInfo file = e.Item.Tag as FileInfo;
            if (file == null)
            {
                return;
            }
            string sFileName = file.FullName;
            OpenNewDocument(sFileName);
        }

        /// <summary>
        /// On a right click shows the context menu for the clicked item, column header or view.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event object</param>
        private void m_lstView_MouseDown(object sender, MouseEventArgs e)
        {
            // The item under the pointer is found before the button is checked, so both the
            // right-click and the left-click branches can use it.
            Point p = new Point(e.X, e.Y);

            UltraListView list = sender as UltraListView;

            UltraListViewItem item = list.ItemFromPoint(p, true);

            if (e.Button == MouseButtons.Right)
            {
                // Right-clicking an item outside the selection selects it first, so the menu acts
                // on the clicked item.
                if (item != null && bIsNoResultsFound == false) // user clicked on a item
                {
                    #region item (Right Button clicked) in view is not in selected items collection


                    // The selection is scanned in order until the clicked item is found.
                    bool add = true;

                    foreach (UltraListViewItem itm in m_lstView.SelectedItems)
                    {
                        if (itm.Equals(item))
                        {
                            add = false;
                            break;
                        }
                    }
                    if (add.Equals(true))
                    {
                        SetListSelection(item);
                    }

                    #endregion
                    // The menu is built after any change in selection, so Open acts on the
                    // selection that is now current.
                    PopulateListViewContextMenu(item);
                    return;
                }

                //not a item (get clicked element)
                UIElement element;

                // Walks up from the hit element to find a column header. If none is found, the
                // click is on the view and the view-style menu is shown.
                element = list.UIElement.ElementFromPoint(p);
                for (; element != null; element = element.Parent)
                {
                    UltraListViewColumnHeaderUIElement columnHeader = element as UltraListViewColumnHeaderUIElement;
                    if (columnHeader != null)
                    {
                        // A column header was hit, get the column.
                        UltraListViewColumnBase column = columnHeader.Column;

                        PopulateListViewContextMenu(column);
                        return;
                    }
                }
                // When the list shows the message, a right-click on it also lands here and gets
                // the view-style menu.
                PopulateListViewContextMenu(list.View);
            }
            if (e.Button == MouseButtons.Left)
            {
                // A left click on empty space clears the selection.
                if (item == null && m_lstView.SelectedItems != null)
                {
                    m_lstView.SelectedItems.Clear();
                }
                // The message item can never stay selected.
                if (bIsNoResultsFound)
                {
                    m_lstView.SelectedItems.Clear();
                }
            }
        }

        /// <summary>
        /// Finds the clicked item's index by a linear scan, and returns if the item is not in the
        /// list. It then moves the active item with a keyboard-style action. Index 0 uses First and
        /// the last index uses Last. Example: with 10 items, index 0 runs First, index 9 runs Last
        /// and index 4 runs the middle-item step.
        /// </summary>
        private void SetListSelection(UltraListViewItem itemAtPoint)
        {
            int tmpID = -1;
            int totalIndex = m_lstView.Items.Count;
            for (int i = 0; i < totalIndex; i++)
            {
                if (m_lstView.Items[i].Equals(itemAtPoint))
                {
                    tmpID = i;
                    break;
                }
            }
            if (tmpID == -1)
            {
                return;
            }
            if (tmpID == 0)
            {
                m_lstView.Items[tmpID].Activate();
                m_lstView.Items.Control.PerformAction(UltraListViewAction.First, false, false);
            }
            else if (tmpID == (totalIndex - 1))
            {
                m_lstView.Items[tmpID].Activate();
                m_lstView.Items.Control.PerformAction(UltraListViewAction.Last, false, false);
            }
            else if (tmpID < totalIndex)
            {
                // For a middle item, the next item is activated and a page-up is run.
                tmpID += 1;
                m_lstView.Items[tmpID].Activate();
                m_lstView.Items[tmpID].Control.PerformAction(UltraListViewAction.ActiveItemPageUp, false, false);
            }
        }

        /// <summary>
        /// Handles every context-menu click. The tag's type separates view changes from file
        /// actions, and the menu text separates Open from Open File Location.
        /// </summary>
        private void menuItem_Click(object sender, EventArgs e)
        {
            MenuItem mnuItem = sender as MenuItem;
            if (mnuItem == null)
            {
                return;
            }
            // The menu item's tag type tells its kind: a view style switches views, and a list
            // item means a file action.
            if (mnuItem.Tag is UltraListViewStyle)
            {
                // Only the clicked entry is checked, because the whole menu is rebuilt on the next
                // right-click.
                mnuItem.Checked = true;
                UltraListViewStyle style = (UltraListViewStyle)mnuItem.Tag;
                // Setting View raises ViewChanged. With the local flag clear, the handler rebuilds
                // every item for the new view.
                m_lstView.View = style;
                lastAppliedViewStyle = style;
            }
            else if (mnuItem.Tag is UltraListViewItem)
            {
                UltraListViewItem item = mnuItem.Tag as UltraListViewItem;
                if (mnuItem.Text == "Open")
                {
                    // Open acts on every selected file, not only on the item stored in the tag.
                    // Each one goes through OpenNewDocument.
                    foreach (UltraListViewItem itm in m_lstView.SelectedItems)
                    {
                        FileInfo file = itm.Tag as FileInfo;
                        if (file != null)
                        {
                            string szFileName = file.FullName;
                            OpenNewDocument(szFileName);
                        }
                    }
                }
                else if (mnuItem.Text == "Open File Location")
                {
                    UltraListViewItem item1 = mnuItem.Tag as UltraListViewItem;
                    if (item1 != null)
                    {
                        FileInfo file = item1.Tag as FileInfo;
                        if (file != null)
                        {
                            try
                            {
                                ProcessStartInfo start = new ProcessStartInfo();
                                start.FileName = "explorer.exe";
                                // "/select," opens the containing folder in Explorer with the file
                                // highlighted.
                                start.Arguments = "/select," + file.FullName;
                                Process process = new Process();
                                process.StartInfo = start;
                                // Exceptions from starting Explorer are caught, and the menu click
                                // then ends with no message.
                                process.Start();
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                }
            }
        }
        #region enum StringListOption/ Used to Get the Searching Drive List Items

        /// <summary>
        /// GetStringList includes CD and removable roots only for MyComputer. LocalHardDrives gives
        /// fixed roots only.
        /// </summary>
        private enum StringListOption
        {
            None,
            MyComputer,
            LocalHardDrives,
        }

        #endregion
        #region property DateFormat/ Used to Format Date and Time Format

        /// <summary>
        /// Built from the current culture when read. Under en-US it gives "M/d/yyyy h:mm tt".
        /// </summary>
        private string DateFormat
        {
            get
            {
                return string.Format(
                    "{0} {1}", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern,
                    System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
            }
        }

        #endregion
        #region property FileSizeFormat/ Used to format filesize terminology

        /// <summary>
        /// Applied to the Size column's whole-kilobyte values. 1234567 shows as "1,234,567 KB" and
        /// 0 as "0 KB".
        /// </summary>
        private string FileSizeFormat
        {
            get
            {
                return "#,###,##0 KB";
            }
        }

        #endregion
       
        /// <summary>
        /// Fills the shared menu for the clicked context. A view style gives one entry per
        /// UltraListViewStyle value, and an item gives Open plus, for a single selection, Open File
        /// Location. Any other context leaves the menu empty.
        /// </summary>
        private void PopulateListViewContextMenu(object context)
        {
            // The menu is rebuilt on every right-click, so its entries always match what was
            // clicked.
            contextMenu1.MenuItems.Clear();
            MenuItem mnuItem = null;
            if (context is UltraListViewStyle)
            {
                // Names and values are read in the same enum order, so names[i] labels
                // values.GetValue(i).
                string[] names = Enum.GetNames(typeof(UltraListViewStyle));
                Array values = Enum.GetValues(typeof(UltraListViewStyle));
                for (int i = 0; i < values.Length; i++)
                {
                    mnuItem = new MenuItem(names[i], this.menuItem_Click);
                    UltraListViewStyle value = (UltraListViewStyle)values.GetValue(i);
                    mnuItem.Tag = value;
                    if (lastAppliedViewStyle == value)
                    {
                        mnuItem.Checked = true;
                    }
                    contextMenu1.MenuItems.Add(mnuItem);
                }

            }
            else if (context is UltraListViewItem)
            {
                UltraListViewItem item = context as UltraListViewItem;
                mnuItem = new MenuItem("Open", this.menuItem_Click);
                mnuItem.Tag = item;
                // Image indexes refer to m_contextmenu_imagelist, set on the menu in InitializeUI.
                mnuItem.Image = 0;
                // Open is enabled by the same supported-file test that OpenNewDocument uses.
                mnuItem.Enabled = ItemEnableState(item);
                contextMenu1.MenuItems.Add(mnuItem);
                // Open File Location is offered only for a single selection, because Explorer can
                // select only one file here.
                if (m_lstView.SelectedItems.Count == 1)
                {
                    contextMenu1.MenuItems.Add("-");
                    mnuItem = new MenuItem("Open File Location", this.menuItem_Click);
                    mnuItem.Tag = item;
                    mnuItem.Image = 1;
                    mnuItem.Enabled = ItemEnableState(item);
                    contextMenu1.MenuItems.Add(mnuItem);
                }
            }
        }

        /// <summary>
        /// Asks FileDialogs for the file's document type. Only CAD2D counts as unsupported here.
        /// </summary>
        private bool IsUnSupportedFile(string fileName)
        {
            bool isUnSupportedFile = false;
            FILEINFO sInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(fileName, sInfo);
            // 2D drawing files are not opened from this tab. Open stays disabled for them, and
            // double-clicking does nothing.
            if (sInfo.eDocType == DOCUMENTTYPE.CAD2D)
            {
                isUnSupportedFile = true;
            }
            return isUnSupportedFile;
        }

        /// <summary>
        /// Returns false for an item without a FileInfo tag. Example: a drawing selected together
        /// with an image gives true, while two drawings give false. With one selection, only the
        /// clicked item is tested.
        /// </summary>
        private bool ItemEnableState(UltraListViewItem item)
        {
            bool state = false;
            FileInfo Finfo = item.Tag as FileInfo;
            if (Finfo == null)
            {
                return state;
            }
            string szFileName = Finfo.FullName;
            if (m_lstView.SelectedItems != null)
            {
                // With several files selected, Open is enabled if at least one of them can be
                // opened.
                if (m_lstView.SelectedItems.Count > 1)
                {
                    foreach (UltraListViewItem itm in m_lstView.SelectedItems)
                    {
                        FileInfo file = itm.Tag as FileInfo;
                        if (file != null)
                        {
                            string filename = file.FullName;
                            bool IsUnSupportedFile = this.IsUnSupportedFile(filename);
                            if (IsUnSupportedFile.Equals(false))
                            {
                                state = true;
                                break;
                            }
                        }
                    }

                }
                else
                {
                    bool IsUnSupportedFile = this.IsUnSupportedFile(szFileName);
                    if (IsUnSupportedFile.Equals(false))
                    {
                        state = true;
                    }
                }
            }
            else
            {
                bool IsUnSupportedFile = this.IsUnSupportedFile(szFileName);
                if (IsUnSupportedFile.Equals(false))
                {
                    state = true;
                }
            }
            return state;
        }
        #endregion

        #region Combo Box Drive Events

        /// <summary>
        /// Offers a folder picker rooted at the desktop. A chosen path is added as a new combo item
        /// with a plain string tag and shown as the combo text.
        /// </summary>
        private void ShowFolderDialog()
        {
            FolderBrowserDialog fDialog = new FolderBrowserDialog();
            fDialog.ShowNewFolderButton = false;
            fDialog.Description = "Choose folder to search";
            fDialog.RootFolder = Environment.SpecialFolder.DesktopDirectory;
            if (fDialog.ShowDialog() == DialogResult.OK)
            {
                string path = fDialog.SelectedPath;
                ValueListItem item = new ValueListItem();
                item.Tag = path;
                item.DisplayText = path;
                m_comDrives.Items.Add(item);
                // The combo text now shows the chosen path as the look-in location.
                m_comDrives.Text = path;
            }
            else
            {
                // Cancelling the folder dialog falls back to index 1, the MyDocuments entry.
                // Otherwise "Browse..." would stay selected and resolve to no folder.
                m_comDrives.SelectedIndex = 1;
            }
        }

        #endregion

        #region Resize SplitContainer Event Handler

        private void m_SearchSplitContainer_Panel1_Paint(object sender, PaintEventArgs e)
        {
            // Only to avoid the splitter distance smaller than 250 we had written the below Code
            if (m_SearchSplitContainer.SplitterDistance < minimumSplitterDistance)
            {
                // Keeps the search panel at least 250 pixels wide on every repaint of the left
                // panel.
                m_SearchSplitContainer.SplitterDistance = minimumSplitterDistance;
            }
        }

        /// <summary>
        /// The combo is disabled while the modal dialog is open, so its selection cannot change
        /// underneath it.
        /// </summary>
        private void m_comDrives_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_comDrives.Text == "Browse...")
            {
                m_comDrives.Enabled = false;
                ShowFolderDialog();
                m_comDrives.Enabled = true;
            }
        }

        #endregion

        #region Cancel Button Clcik Event Handler

        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            // The flag stops the filtering loops, and Stop_Search tells the running scanner to
            // end.
            bProcessCancelled = true;
            // The scanner is null before the first search, so only the flag is set then.
            if (m_GetFiles != null)
            {
                m_GetFiles.Stop_Search = bProcessCancelled;
            }
        }


        #endregion

        #region List View Style Changed Event Handler

        private void m_lstView_ViewChanged(object sender, EventArgs e)
        {
            // Only view changes made by the user are handled here. The message view switch sets
            // bLocallyChangingViewStyle to skip this.
            if (!bLocallyChangingViewStyle)
            {
                lastAppliedViewStyle = m_lstView.View;
                if (bIsNoResultsFound)
                {
                    m_lstView.Items.Clear();
                    ShowEmptyListString();
                    return;
                }
                // Items are rebuilt from their FileInfo tags so that icons and thumbnails match
                // the new view's size. Every item here holds a file, because the message case
                // returned above.
                ArrayList strFileList = new ArrayList();
                // Paths are collected before the list is cleared, because clearing the items also
                // removes their tags.
                foreach (UltraListViewItem item in m_lstView.Items)
                {
                    FileInfo file = item.Tag as FileInfo;
                    string fileName = file.FullName;
                    strFileList.Add(fileName);
                }
                m_lstView.Items.Clear();
                this.Cursor = Cursors.WaitCursor;
                // BeginUpdate and EndUpdate bracket the rebuild, so the list is not repainted for
                // each added file.
                m_lstView.BeginUpdate();
                foreach (string fileName in strFileList)
                {
                    AddFileToListView(fileName);
                }
                m_lstView.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Extension Options Checked Changed Event Handlers

        private void m_chkPictures_CheckStateChanged(object sender, EventArgs e)
        {
            UpdateExtensionListBox();
            // The filter list is rebuilt on every box change, which drops the name-pattern item.
            // It is added again at the end, at the old count, and selected.
            int index = m_lstExtension.Items.Count;
            if (!string.IsNullOrEmpty(this.m_partfileName.Text))
            {
                m_lstExtension.Items.Add(m_partfileName.Text, m_partfileName.Text);
                m_lstExtension.SelectedItems.Add(m_lstExtension.Items[index]);
            }
        }

        /// <summary>
        /// Same rebuild as the Image Files handler: the name-pattern item is added again after the
        /// filter list is rebuilt.
        /// </summary>
        private void m_chkAssemPartFile_CheckStateChanged(object sender, EventArgs e)
        {
            UpdateExtensionListBox();
            int index = m_lstExtension.Items.Count;
            if (!string.IsNullOrEmpty(this.m_partfileName.Text))
            {
                m_lstExtension.Items.Add(m_partfileName.Text, m_partfileName.Text);
                m_lstExtension.SelectedItems.Add(m_lstExtension.Items[index]);
            }
        }
        /// <summary>
        /// The message item shows no tooltip.
        /// </summary>
        private void m_lstView_ToolTipDisplaying(object sender, ToolTipDisplayingEventArgs e)
        {
            if (bIsNoResultsFound)
            {
                e.Cancel = true;
            }
        }

        private void m_SearchSplitContainer_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same rebuild as the Image Files handler, for the drawing category box.
        /// </summary>
        private void m_chkDrawingFiles_CheckStateChanged(object sender, EventArgs e)
        {
            UpdateExtensionListBox();
            int index = m_lstExtension.Items.Count;
            if (!string.IsNullOrEmpty(this.m_partfileName.Text))
            {
                m_lstExtension.Items.Add(m_partfileName.Text, m_partfileName.Text);
                m_lstExtension.SelectedItems.Add(m_lstExtension.Items[index]);
            }
        }

        #endregion

        #region Part File Textbox AfterEnterEditMode EventHandler

        /// <summary>
        /// Runs when editing of the name box ends. It decides whether to append the typed pattern
        /// as a selected filter item by comparing the current item count with totalFileCount.
        /// totalFileCount is the sum of the list sizes of the supportedList entries tested in the
        /// loop. Example: with 12 items and a total of 12, the pattern becomes item 12 and is
        /// selected. With fewer items than the total, nothing is added.
        /// </summary>
        protected virtual void m_partfileName_AfterExitEditMode(object sender, EventArgs e)
        {
            int index = m_lstExtension.Items.Count;
            int totalFileCount = 0;

            // The enumerator is used by only one of the two branches below. A new one is made on
            // each call.
            IDictionaryEnumerator enumerator = supportedList.GetEnumerator();

            ArrayList fileTypes = null;
            if (!string.IsNullOrEmpty(this.m_partfileName.Text))
            {
                while (enumerator.MoveNext())
                {
                    fileTypes = new ArrayList();
                    if (m_chkPictures.CheckState == CheckState.Checked &&
                        enumerator.Key.Equals(DOCUMENTTYPE.IMAGE))
                    {
                        fileTypes = enumerator.Value as ArrayList;
                        totalFileCount += fileTypes.Count;
                    }
                    if (m_chkAssemPartFile.CheckState == CheckState.Checked &&
                        enumerator.Key.Equals(DOCUMENTTYPE.CAD2D))
                    {
                        fileTypes = enumerator.Value as ArrayList;
                        totalFileCount += fileTypes.Count;
                    }
                    if (m_chkDrawingFiles.CheckState == CheckState.Checked &&
                        enumerator.Key.Equals(DOCUMENTTYPE.CAD3D))
                    {
                        fileTypes = enumerator.Value as ArrayList;
                        totalFileCount += fileTypes.Count;
                    }
                }

                // When the list holds exactly the checked categories' types, the name-pattern item
                // is appended at the end. When it holds more, the pattern is added only if no item
                // has that text yet.
                if (index == totalFileCount)
                {
                    m_lstExtension.Items.Add(m_partfileName.Text,m_partfileName.Text);
                    m_lstExtension.SelectedItems.Add(m_lstExtension.Items[index]);
                }
                else if (index > totalFileCount)
                {
                    if (!m_lstExtension.Items.Exists(this.m_partfileName.Text))
                    {
                        m_lstExtension.Items.Add(this.m_partfileName.Text, this.m_partfileName.Text);
                        m_lstExtension.SelectedItems.Add(m_lstExtension.Items[index]);
                    }
                }
            }
            else
            {
                // With an empty name box, the count is worked out but nothing is added or removed.
                while (enumerator.MoveNext())
                {
                    fileTypes = new ArrayList();
                    if (m_chkPictures.CheckState == CheckState.Checked &&
                        enumerator.Key.Equals(DOCUMENTTYPE.IMAGE))
                    {
                        fileTypes = enumerator.Value as ArrayList;
                        totalFileCount += fileTypes.Count;
                    }
                    if (m_chkAssemPartFile.CheckState == CheckState.Checked &&
                        enumerator.Key.Equals(DOCUMENTTYPE.CAD2D))
                    {
                        fileTypes = enumerator.Value as ArrayList;
                        totalFileCount += fileTypes.Count;
                    }
                    if (m_chkDrawingFiles.CheckState == CheckState.Checked &&
                        enumerator.Key.Equals(DOCUMENTTYPE.CAD3D))
                    {
                        fileTypes = enumerator.Value as ArrayList;
                        totalFileCount += fileTypes.Count;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// The document keeps no notification state, so there is nothing to reset.
        /// </summary>
        public void ResetNotifications()
        {
            return;
        }

        /// <summary>
        /// Same rebuild as the Image Files handler, for the Other Files box.
        /// </summary>
        private void m_chkOtherFiles_CheckedChanged(object sender, EventArgs e)
        {
            UpdateExtensionListBox();
            int index = m_lstExtension.Items.Count;
            if (!string.IsNullOrEmpty(this.m_partfileName.Text))
            {
                m_lstExtension.Items.Add(m_partfileName.Text, m_partfileName.Text);
                m_lstExtension.SelectedItems.Add(m_lstExtension.Items[index]);
            }
        }
        #region Clean up any resources being used.
        /// <summary>
        /// The container releases the context-menu image list. The base class then disposes the
        /// form and its controls.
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

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out the controls. The four result columns are added in the order In
        /// Folder, Size, Type, Date Modified, which AddFileToListView's indexes follow, and the
        /// result view starts in Details with names sorted ascending. Each category box is set
        /// checked before its CheckedChanged handler is attached, so building the form does not
        /// call UpdateExtensionListBox. Search and Stop share one location, and Stop starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("m_colInFolder");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("m_colSize");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("m_colType");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("m_colDate");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchFiles));
            this.m_SearchSplitContainer = new System.Windows.Forms.SplitContainer();
            this.m_grpExtension = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            this.m_lstExtension = new DRARINIX.LorlaLio.DRARINIXListView();
            this.m_lblExtension = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.m_grpSearch = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_btnSearch = new DRARINIX.LorlaLio.DRARINIXButton();
            this.m_btnCancel = new DRARINIX.LorlaLio.DRARINIXButton();
            this.drarinixLabel3 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.m_phrasefileSummery = new DRARINIX.LorlaLio.DRARINIXTextBox();
            this.drarinixLabel2 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.drarinixLabel1 = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.m_partfileName = new DRARINIX.LorlaLio.DRARINIXTextBox();
            this.m_phrasefile = new DRARINIX.LorlaLio.DRARINIXTextBox();
            this.m_comDrives = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.m_lblDrive = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_chkOtherFiles = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.m_chkDrawingFiles = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.m_chkAssemPartFile = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.m_chkPictures = new DRARINIX.LorlaLio.DRARINIXCheckBox();
            this.m_lblCaption = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.m_lstView = new DRARINIX.LorlaLio.DRARINIXListView();
            this.drarinixBasePane1 = new DRARINIX.LorlaLio.DRARINIXBasePane();
            this.m_contextmenu_imagelist = new System.Windows.Forms.ImageList(this.components);
            this.m_SearchSplitContainer.Panel1.SuspendLayout();
            this.m_SearchSplitContainer.Panel2.SuspendLayout();
            this.m_SearchSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpExtension)).BeginInit();
            this.m_grpExtension.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_lstExtension)).BeginInit();
            this.m_grpSearch.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_phrasefileSummery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_partfileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_phrasefile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comDrives)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_lstView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_SearchSplitContainer
            // 
            this.m_SearchSplitContainer.BackColor = System.Drawing.Color.White;
            this.m_SearchSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SearchSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.m_SearchSplitContainer.IsSplitterFixed = true;
            this.m_SearchSplitContainer.Location = new System.Drawing.Point(3, 2);
            this.m_SearchSplitContainer.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_SearchSplitContainer.Name = "m_SearchSplitContainer";
            // 
            // m_SearchSplitContainer.Panel1
            // 
            this.m_SearchSplitContainer.Panel1.AutoScroll = true;
            this.m_SearchSplitContainer.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.m_SearchSplitContainer.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_SearchSplitContainer.Panel1.Controls.Add(this.m_grpExtension);
            this.m_SearchSplitContainer.Panel1.Controls.Add(this.m_grpSearch);
            this.m_SearchSplitContainer.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.m_SearchSplitContainer_Panel1_Paint);
            // 
            // m_SearchSplitContainer.Panel2
            // 
            this.m_SearchSplitContainer.Panel2.Controls.Add(this.m_lstView);
            this.m_SearchSplitContainer.Size = new System.Drawing.Size(900, 681);
            this.m_SearchSplitContainer.SplitterDistance = 326;
            this.m_SearchSplitContainer.SplitterWidth = 2;
            this.m_SearchSplitContainer.TabIndex = 0;
            this.m_SearchSplitContainer.Resize += new System.EventHandler(this.m_SearchSplitContainer_Resize);
            // 
            // m_grpExtension
            // 
            this.m_grpExtension.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.m_grpExtension.Appearance = appearance1;
            this.m_grpExtension.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.m_grpExtension.ContentAreaAppearance = appearance2;
            this.m_grpExtension.Controls.Add(this.m_lstExtension);
            this.m_grpExtension.Controls.Add(this.m_lblExtension);
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.m_grpExtension.HeaderAppearance = appearance3;
            this.m_grpExtension.Location = new System.Drawing.Point(11, 324);
            this.m_grpExtension.Name = "m_grpExtension";
            this.m_grpExtension.Size = new System.Drawing.Size(301, 322);
            this.m_grpExtension.TabIndex = 1;
            // 
            // m_lstExtension
            // 
            this.m_lstExtension.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.FontData.Name = "Tahoma";
            this.m_lstExtension.Appearance = appearance4;
            this.m_lstExtension.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lstExtension.ItemSettings.HideSelection = false;
            appearance5.BackColor = System.Drawing.Color.SteelBlue;
            appearance5.ForeColor = System.Drawing.Color.White;
            this.m_lstExtension.ItemSettings.SelectedAppearance = appearance5;
            this.m_lstExtension.Location = new System.Drawing.Point(6, 23);
            this.m_lstExtension.Name = "m_lstExtension";
            this.m_lstExtension.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.m_lstExtension.Size = new System.Drawing.Size(289, 293);
            this.m_lstExtension.TabIndex = 0;
            this.m_lstExtension.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.m_lstExtension.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.m_lstExtension.ViewSettingsList.MultiColumn = false;
            // 
            // m_lblExtension
            // 
            this.m_lblExtension.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.FontData.BoldAsString = "True";
            appearance6.FontData.Name = "Tahoma";
            appearance6.TextHAlignAsString = "Left";
            appearance6.TextVAlignAsString = "Middle";
            this.m_lblExtension.Appearance = appearance6;
            this.m_lblExtension.Location = new System.Drawing.Point(6, 6);
            this.m_lblExtension.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_lblExtension.Name = "m_lblExtension";
            this.m_lblExtension.Size = new System.Drawing.Size(289, 13);
            this.m_lblExtension.TabIndex = 1;
            this.m_lblExtension.Text = "Searching for files with extensions:";
            // 
            // m_grpSearch
            // 
            this.m_grpSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpSearch.Controls.Add(this.panel2);
            this.m_grpSearch.Controls.Add(this.panel1);
            this.m_grpSearch.Location = new System.Drawing.Point(12, 4);
            this.m_grpSearch.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_grpSearch.Name = "m_grpSearch";
            this.m_grpSearch.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_grpSearch.Size = new System.Drawing.Size(300, 317);
            this.m_grpSearch.TabIndex = 0;
            this.m_grpSearch.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.m_btnSearch);
            this.panel2.Controls.Add(this.m_btnCancel);
            this.panel2.Controls.Add(this.drarinixLabel3);
            this.panel2.Controls.Add(this.m_phrasefileSummery);
            this.panel2.Controls.Add(this.drarinixLabel2);
            this.panel2.Controls.Add(this.drarinixLabel1);
            this.panel2.Controls.Add(this.m_partfileName);
            this.panel2.Controls.Add(this.m_phrasefile);
            this.panel2.Controls.Add(this.m_comDrives);
            this.panel2.Controls.Add(this.m_lblDrive);
            this.panel2.Location = new System.Drawing.Point(4, 114);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(292, 199);
            this.panel2.TabIndex = 0;
            // 
            // m_btnSearch
            // 
            this.m_btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance7.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassBottom50;
            appearance7.BorderColor = System.Drawing.Color.Gray;
            appearance7.BorderColor2 = System.Drawing.Color.Gray;
            appearance7.FontData.Name = "Tahoma";
            this.m_btnSearch.Appearance = appearance7;
            this.m_btnSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.m_btnSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(120)))));
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(80)))));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassBottom50;
            this.m_btnSearch.HotTrackAppearance = appearance8;
            this.m_btnSearch.Location = new System.Drawing.Point(146, 173);
            this.m_btnSearch.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_btnSearch.Name = "m_btnSearch";
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(120)))));
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(80)))));
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassBottom50;
            this.m_btnSearch.PressedAppearance = appearance9;
            this.m_btnSearch.Size = new System.Drawing.Size(142, 23);
            this.m_btnSearch.TabIndex = 4;
            this.m_btnSearch.Text = "Search";
            this.m_btnSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.m_btnSearch.Click += new System.EventHandler(this.m_btnSearch_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance10.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassBottom50;
            appearance10.BorderColor = System.Drawing.Color.Gray;
            appearance10.BorderColor2 = System.Drawing.Color.Gray;
            this.m_btnCancel.Appearance = appearance10;
            this.m_btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.m_btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(120)))));
            appearance11.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(80)))));
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassBottom50;
            this.m_btnCancel.HotTrackAppearance = appearance11;
            this.m_btnCancel.Location = new System.Drawing.Point(146, 173);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_btnCancel.Name = "m_btnCancel";
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(120)))));
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(80)))));
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassBottom50;
            this.m_btnCancel.PressedAppearance = appearance12;
            this.m_btnCancel.Size = new System.Drawing.Size(142, 23);
            this.m_btnCancel.TabIndex = 0;
            this.m_btnCancel.Text = "Stop";
            this.m_btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.m_btnCancel.Visible = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // drarinixLabel3
            // 
            this.drarinixLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.FontData.BoldAsString = "True";
            appearance13.FontData.Name = "Tahoma";
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextVAlignAsString = "Middle";
            this.drarinixLabel3.Appearance = appearance13;
            this.drarinixLabel3.Location = new System.Drawing.Point(5, 87);
            this.drarinixLabel3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.drarinixLabel3.Name = "drarinixLabel3";
            this.drarinixLabel3.Size = new System.Drawing.Size(284, 14);
            this.drarinixLabel3.TabIndex = 5;
            this.drarinixLabel3.Text = "A word or phrase in the file summary:";
            // 
            // m_phrasefileSummery
            // 
            this.m_phrasefileSummery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.FontData.Name = "Tahoma";
            this.m_phrasefileSummery.Appearance = appearance14;
            this.m_phrasefileSummery.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.m_phrasefileSummery.IsNumeric = false;
            this.m_phrasefileSummery.Location = new System.Drawing.Point(4, 104);
            this.m_phrasefileSummery.Name = "m_phrasefileSummery";
            this.m_phrasefileSummery.Size = new System.Drawing.Size(284, 22);
            this.m_phrasefileSummery.TabIndex = 2;
            // 
            // drarinixLabel2
            // 
            this.drarinixLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance15.FontData.BoldAsString = "True";
            appearance15.FontData.Name = "Tahoma";
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextVAlignAsString = "Middle";
            this.drarinixLabel2.Appearance = appearance15;
            this.drarinixLabel2.Location = new System.Drawing.Point(5, 46);
            this.drarinixLabel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(284, 14);
            this.drarinixLabel2.TabIndex = 3;
            this.drarinixLabel2.Text = "A word or phrase in the file:";
            // 
            // drarinixLabel1
            // 
            this.drarinixLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance16.FontData.BoldAsString = "True";
            appearance16.FontData.Name = "Tahoma";
            appearance16.TextHAlignAsString = "Left";
            appearance16.TextVAlignAsString = "Middle";
            this.drarinixLabel1.Appearance = appearance16;
            this.drarinixLabel1.Location = new System.Drawing.Point(5, 5);
            this.drarinixLabel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.drarinixLabel1.Name = "drarinixLabel1";
            this.drarinixLabel1.Size = new System.Drawing.Size(284, 14);
            this.drarinixLabel1.TabIndex = 1;
            this.drarinixLabel1.Text = "All or part of the file name:";
            // 
            // m_partfileName
            // 
            this.m_partfileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.FontData.Name = "Tahoma";
            this.m_partfileName.Appearance = appearance17;
            this.m_partfileName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.m_partfileName.IsNumeric = false;
            this.m_partfileName.Location = new System.Drawing.Point(4, 22);
            this.m_partfileName.Name = "m_partfileName";
            this.m_partfileName.Size = new System.Drawing.Size(284, 22);
            this.m_partfileName.TabIndex = 0;
            this.m_partfileName.AfterExitEditMode += new System.EventHandler(this.m_partfileName_AfterExitEditMode);
            // 
            // m_phrasefile
            // 
            this.m_phrasefile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance18.FontData.Name = "Tahoma";
            this.m_phrasefile.Appearance = appearance18;
            this.m_phrasefile.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.m_phrasefile.IsNumeric = false;
            this.m_phrasefile.Location = new System.Drawing.Point(4, 63);
            this.m_phrasefile.Name = "m_phrasefile";
            this.m_phrasefile.Size = new System.Drawing.Size(284, 22);
            this.m_phrasefile.TabIndex = 1;
            // 
            // m_comDrives
            // 
            this.m_comDrives.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance19.FontData.Name = "Tahoma";
            this.m_comDrives.Appearance = appearance19;
            this.m_comDrives.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.m_comDrives.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.m_comDrives.DropDownStyle = Infragistics.Win.DropDownStyle.Default;
            this.m_comDrives.Location = new System.Drawing.Point(4, 145);
            this.m_comDrives.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_comDrives.Name = "m_comDrives";
            this.m_comDrives.Size = new System.Drawing.Size(284, 20);
            this.m_comDrives.TabIndex = 3;
            this.m_comDrives.SelectionChangeCommitted += new System.EventHandler(this.m_comDrives_SelectionChangeCommitted);
            // 
            // m_lblDrive
            // 
            this.m_lblDrive.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance20.FontData.BoldAsString = "True";
            appearance20.FontData.Name = "Tahoma";
            appearance20.TextHAlignAsString = "Left";
            appearance20.TextVAlignAsString = "Middle";
            this.m_lblDrive.Appearance = appearance20;
            this.m_lblDrive.Location = new System.Drawing.Point(3, 128);
            this.m_lblDrive.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_lblDrive.Name = "m_lblDrive";
            this.m_lblDrive.Size = new System.Drawing.Size(284, 14);
            this.m_lblDrive.TabIndex = 7;
            this.m_lblDrive.Text = "Look In:";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.m_chkOtherFiles);
            this.panel1.Controls.Add(this.m_chkDrawingFiles);
            this.panel1.Controls.Add(this.m_chkAssemPartFile);
            this.panel1.Controls.Add(this.m_chkPictures);
            this.panel1.Controls.Add(this.m_lblCaption);
            this.panel1.Location = new System.Drawing.Point(4, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(292, 106);
            this.panel1.TabIndex = 1;
            // 
            // m_chkOtherFiles
            // 
            this.m_chkOtherFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance21.FontData.Name = "Tahoma";
            this.m_chkOtherFiles.Appearance = appearance21;
            this.m_chkOtherFiles.Checked = true;
            this.m_chkOtherFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkOtherFiles.Location = new System.Drawing.Point(5, 83);
            this.m_chkOtherFiles.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_chkOtherFiles.Name = "m_chkOtherFiles";
            this.m_chkOtherFiles.Size = new System.Drawing.Size(260, 20);
            this.m_chkOtherFiles.TabIndex = 3;
            this.m_chkOtherFiles.Text = "Other Files";
            this.m_chkOtherFiles.CheckedChanged += new System.EventHandler(this.m_chkOtherFiles_CheckedChanged);
            // 
            // m_chkDrawingFiles
            // 
            this.m_chkDrawingFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance22.FontData.Name = "Tahoma";
            this.m_chkDrawingFiles.Appearance = appearance22;
            this.m_chkDrawingFiles.Checked = true;
            this.m_chkDrawingFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkDrawingFiles.Location = new System.Drawing.Point(5, 41);
            this.m_chkDrawingFiles.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_chkDrawingFiles.Name = "m_chkDrawingFiles";
            this.m_chkDrawingFiles.Size = new System.Drawing.Size(260, 20);
            this.m_chkDrawingFiles.TabIndex = 1;
            this.m_chkDrawingFiles.Text = "2D Drawing Files";
            this.m_chkDrawingFiles.CheckedChanged += new System.EventHandler(this.m_chkDrawingFiles_CheckStateChanged);
            // 
            // m_chkAssemPartFile
            // 
            this.m_chkAssemPartFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.FontData.Name = "Tahoma";
            this.m_chkAssemPartFile.Appearance = appearance23;
            this.m_chkAssemPartFile.Checked = true;
            this.m_chkAssemPartFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkAssemPartFile.Location = new System.Drawing.Point(5, 20);
            this.m_chkAssemPartFile.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_chkAssemPartFile.Name = "m_chkAssemPartFile";
            this.m_chkAssemPartFile.Size = new System.Drawing.Size(260, 20);
            this.m_chkAssemPartFile.TabIndex = 0;
            this.m_chkAssemPartFile.Text = "3D Assembly and Part Files";
            this.m_chkAssemPartFile.CheckedChanged += new System.EventHandler(this.m_chkAssemPartFile_CheckStateChanged);
            // 
            // m_chkPictures
            // 
            this.m_chkPictures.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance24.FontData.Name = "Tahoma";
            this.m_chkPictures.Appearance = appearance24;
            this.m_chkPictures.Checked = true;
            this.m_chkPictures.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkPictures.Location = new System.Drawing.Point(5, 62);
            this.m_chkPictures.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_chkPictures.Name = "m_chkPictures";
            this.m_chkPictures.Size = new System.Drawing.Size(260, 20);
            this.m_chkPictures.TabIndex = 2;
            this.m_chkPictures.Text = "Image Files";
            this.m_chkPictures.CheckedChanged += new System.EventHandler(this.m_chkPictures_CheckStateChanged);
            // 
            // m_lblCaption
            // 
            this.m_lblCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance25.FontData.BoldAsString = "True";
            appearance25.FontData.Name = "Tahoma";
            appearance25.TextHAlignAsString = "Left";
            appearance25.TextVAlignAsString = "Middle";
            this.m_lblCaption.Appearance = appearance25;
            this.m_lblCaption.Location = new System.Drawing.Point(2, 4);
            this.m_lblCaption.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_lblCaption.Name = "m_lblCaption";
            this.m_lblCaption.Size = new System.Drawing.Size(286, 14);
            this.m_lblCaption.TabIndex = 4;
            this.m_lblCaption.Text = "Searching for files of category:";
            // 
            // m_lstView
            // 
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassTop50;
            this.m_lstView.Appearance = appearance26;
            this.m_lstView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lstView.Location = new System.Drawing.Point(0, 0);
            appearance27.TextHAlignAsString = "Left";
            this.m_lstView.MainColumn.HeaderAppearance = appearance27;
            this.m_lstView.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this.m_lstView.MainColumn.Text = "Name";
            this.m_lstView.MainColumn.Width = 0;
            this.m_lstView.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_lstView.Name = "m_lstView";
            this.m_lstView.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.m_lstView.Size = new System.Drawing.Size(572, 681);
            ultraListViewSubItemColumn1.DataType = typeof(string);
            appearance28.TextHAlignAsString = "Left";
            ultraListViewSubItemColumn1.HeaderAppearance = appearance28;
            ultraListViewSubItemColumn1.Key = "m_colInFolder";
            ultraListViewSubItemColumn1.Text = "In Folder";
            ultraListViewSubItemColumn2.DataType = typeof(long);
            appearance29.TextHAlignAsString = "Right";
            ultraListViewSubItemColumn2.HeaderAppearance = appearance29;
            ultraListViewSubItemColumn2.Key = "m_colSize";
            appearance30.TextHAlignAsString = "Right";
            ultraListViewSubItemColumn2.SubItemAppearance = appearance30;
            ultraListViewSubItemColumn2.Text = "Size";
            ultraListViewSubItemColumn3.DataType = typeof(string);
            appearance31.TextHAlignAsString = "Left";
            ultraListViewSubItemColumn3.HeaderAppearance = appearance31;
            ultraListViewSubItemColumn3.Key = "m_colType";
            ultraListViewSubItemColumn3.Text = "Type";
            ultraListViewSubItemColumn4.DataType = typeof(System.DateTime);
            appearance32.TextHAlignAsString = "Left";
            ultraListViewSubItemColumn4.HeaderAppearance = appearance32;
            ultraListViewSubItemColumn4.Key = "m_colDate";
            ultraListViewSubItemColumn4.Text = "Date Modified";
            this.m_lstView.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4});
            this.m_lstView.TabIndex = 0;
            this.m_lstView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.m_lstView.ViewSettingsDetails.ColumnHeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.m_lstView.ViewSettingsDetails.ColumnHeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            this.m_lstView.ViewSettingsDetails.FullRowSelect = true;
            this.m_lstView.ViewSettingsDetails.SubItemTipStyle = Infragistics.Win.UltraWinListView.SubItemTipStyle.Show;
            this.m_lstView.ViewSettingsIcons.ImageSize = new System.Drawing.Size(0, 0);
            this.m_lstView.ViewSettingsIcons.ItemSize = new System.Drawing.Size(55, 55);
            this.m_lstView.ViewSettingsIcons.MaxLines = 0;
            this.m_lstView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.m_lstView.ViewSettingsList.MultiColumn = false;
            this.m_lstView.ViewSettingsThumbnails.ImageSize = new System.Drawing.Size(50, 50);
            this.m_lstView.ViewSettingsThumbnails.ItemSize = new System.Drawing.Size(130, 130);
            this.m_lstView.ViewChanged += new System.EventHandler(this.m_lstView_ViewChanged);
            this.m_lstView.ToolTipDisplaying += new Infragistics.Win.UltraWinListView.ToolTipDisplayingEventHandler(this.m_lstView_ToolTipDisplaying);
            this.m_lstView.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.m_lstView_ItemDoubleClick);
            this.m_lstView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_lstView_MouseDown);
            // 
            // drarinixBasePane1
            // 
            this.drarinixBasePane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drarinixBasePane1.Location = new System.Drawing.Point(3, 2);
            this.drarinixBasePane1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.drarinixBasePane1.Name = "drarinixBasePane1";
            this.drarinixBasePane1.Size = new System.Drawing.Size(900, 681);
            this.drarinixBasePane1.TabIndex = 0;
            // 
            // m_contextmenu_imagelist
            // 
            this.m_contextmenu_imagelist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_contextmenu_imagelist.ImageStream")));
            this.m_contextmenu_imagelist.TransparentColor = System.Drawing.Color.Transparent;
            this.m_contextmenu_imagelist.Images.SetKeyName(0, "View");
            this.m_contextmenu_imagelist.Images.SetKeyName(1, "Folder1");
            this.m_contextmenu_imagelist.Images.SetKeyName(2, "Folder2");
            this.m_contextmenu_imagelist.Images.SetKeyName(3, "Folder3");
            // 
            // SearchFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(906, 685);
            this.Controls.Add(this.m_SearchSplitContainer);
            this.Controls.Add(this.drarinixBasePane1);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "SearchFiles";
            this.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Text = "Search Files";
            this.Load += new System.EventHandler(this.SearchFiles_Load);
            this.m_SearchSplitContainer.Panel1.ResumeLayout(false);
            this.m_SearchSplitContainer.Panel2.ResumeLayout(false);
            this.m_SearchSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grpExtension)).EndInit();
            this.m_grpExtension.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_lstExtension)).EndInit();
            this.m_grpSearch.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_phrasefileSummery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_partfileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_phrasefile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comDrives)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_lstView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Starting Directory Property

        private string MyDocumentsPath
        {
            // SpecialFolder.Personal is the user's Documents folder. This is the path the
            // "MyDocuments" entry and typed text resolve to.
            get
            {
                return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            }
        }

        #endregion

        #region Starting Directory Property

        /// <summary>
        /// Used as the tag of the Desktop combo entry.
        /// </summary>
        private string DesktopPath
        {
            get
            {
                return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Unknown and other drive types show as "Unknown". Such drives are not listed in the
        /// combo.
        /// </summary>
        private static string GetDisplayString(DriveType driveType)
        {
            switch (driveType)
            {
                case DriveType.CDRom:
                    return "Compact Disc";

                case DriveType.Fixed:
                    return "Local Disc";

                case DriveType.Network:
                    return "Network Drive";

                case DriveType.Removable:
                    return "Removable Drive";

                case DriveType.Unknown:
                    return "Unknown";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Deletes the file behind an item's FileInfo tag. Returns false for an item without one,
        /// such as the message item.
        /// </summary>
        private static bool DeleteFileSystemObject(UltraListViewItem item)
        {
            try
            {
                FileInfo fInfo = item.Tag as FileInfo;
                if (fInfo != null)
                {
                    File.Delete(fInfo.FullName);
                    // Counts as a success only if the file is gone afterwards. Any exception gives
                    // false.
                    return !(File.Exists(fInfo.FullName));
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Joins logical-drive roots into a ';'-terminated list. Fixed drives are always included,
        /// CD and removable drives only for MyComputer, and other drive types never. Example: with
        /// fixed C, CD D and removable E, MyComputer gives "C:\;D:\;E:\;" and LocalHardDrives gives
        /// "C:\;". Null is returned when no drive qualifies.
        /// </summary>
        private static string GetStringList(StringListOption opt)
        {
            string list = null;
            string[] allDrives = System.IO.Directory.GetLogicalDrives();
            foreach (string dr in allDrives)
            {
                DriveInfo di = new DriveInfo(dr);
                DriveType driveType = di.DriveType;
                switch (driveType)
                {
                    case DriveType.Unknown:
                        break;

                    case DriveType.Network:
                        break;

                    //like Harddisk
                    case DriveType.Fixed:
                        // DirectoryInfo converts to the path it was built from, so each drive adds
                        // its root plus ';', for example "C:\;". ObtainDirName depends on this
                        // trailing ';' to split the list.
                        list += new DirectoryInfo(dr) + ";";
                        break;

                    //CD/DVD drive   
                    case DriveType.CDRom:
                        if (opt == StringListOption.MyComputer)
                        {
                            list += new DirectoryInfo(dr) + ";";
                        }
                        break;

                    // there was a case where the drive is under Removable in some systems 
                    //the drives are visible at some other case this removable option is selected
                    //so adding the drive option here is important   
                    case DriveType.Removable:
                        if (opt == StringListOption.MyComputer)
                        {
                            list += new DirectoryInfo(dr) + ";";
                        }
                        break;
                }
            }
            return list;
        }
        #endregion

        #region IDocument Members

        /// <summary>
        /// The IDocument members below forward straight to DocumentBase, so the tab behaves like
        /// any other document for showing, callbacks and properties.
        /// </summary>
        bool IDocument.ShowDocument()
        {
            return base.ShowDocument();
        }

        void IDocument.AttachCallBackFunction()
        {
            base.AttachCallBackFunction();
        }

        void IDocument.DetactCallBackFunction()
        {
            base.DetactCallBackFunction();
        }

        /// <summary>
        /// Property accessors pass their values through to the base class unchanged.
        /// </summary>
        bool IDocument.ShowInNewTab
        {
            get
            {
                return base.ShowInNewTab;
            }
            set
            {
                base.ShowInNewTab = value;
            }
        }

        string IDocument.DocumentName
        {
            get
            {
                return base.DocumentName;
            }
            set
            {
                base.DocumentName = value;
            }
        }

        void IDocument.InitializeDocumentProperties()
        {
            base.InitializeDocumentProperties();
        }

        void IDocument.ClearDocumentProperties()
        {
            base.ClearDocumentProperties();
        }

        void IDocument.RefreshDisplay()
        {
            base.RefreshDisplay();
        }

        bool IDocument.IsActiveTab
        {
            get
            {
                return base.IsActiveTab;
            }
            set
            {
                base.IsActiveTab = value;
            }
        }

        SetDocumentProperties IDocument.SetProperty
        {
            get
            {
                return base.SetProperty;
            }
        }

        StoreDocumentProperties IDocument.StoreProperty
        {
            get
            {
                return base.StoreProperty;
            }
        }

        bool IDocument.PreProcessDocument()
        {
            return base.PreProcessDocument();

        }

        #endregion
    }
}
