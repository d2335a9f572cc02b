/*
 * Builds a start page with up to twelve recent-file cards, a column of tiles (what's new, help,
 * settings) and an update notice that starts hidden. The constructor creates all twelve cards
 * once, hidden, inside recentFilesPanel. UpdateRecentFiles later fills them in order from the
 * recent-file list; it runs on load and whenever that list raises Restore. Card positions come
 * from GetRecentFileContainerLocation, which carries x and y from one index to the next, and are
 * recomputed whenever the panel's parent is resized. On load, a background worker checks for
 * updates against a component list file that is written before the check and deleted after it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using DRARINIX.DocumentManager;
using DRARINIX.EnSuiteUIUtility;
using System.Collections;
using System.Drawing;
using DRARINIX.LorlaLio;

namespace DRARINIX.EnSuite
{
    public partial class StartupDocument_new : StartupDocumentBase
    {
        /// <summary>
        /// Screen DPI, read once in the constructor. Only the exact value 100 selects the wider
        /// spacing and offsets (550 by 180 cells); any other value uses 467 by 150.
        /// </summary>
        private double dCurrentDPI;
        public StartupDocument_new()
        {
            // Must be set before the layout helpers further down, which branch on it.
            dCurrentDPI = GeneralUtility.GetCurrentDPIofScreen();  
            InitializeComponent();
            // Keeps the cards in step with later changes to the recent-file list. The handler is
            // removed again in StartupDocumentNew_FormClosed.
            GeneralSettings.RecentFileList_new.Restore += UpdateRecentFiles;
            FormClosed += new FormClosedEventHandler(StartupDocumentNew_FormClosed);
            // Takes the base page's header, checkbox and group boxes off this form, because this
            // page builds its own layout.
            RemoveUnusedControls();
            SetRecentFilesLabelandPanelLocation();
            // Creates the twelve card controls that UpdateRecentFiles later reads back by index 0
            // to 11.
            AddRecentFileContainersToStartPage();
            this.DocumentName = "Start Page";
        }
        private void StartupDocumentNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribes so that the recent-file list stops calling UpdateRecentFiles on a page
            // that has been closed.
            GeneralSettings.RecentFileList_new.Restore -= UpdateRecentFiles;
        }
        private void StartupDocumentNew_Load(object sender, EventArgs e)
        {
            // Basic Update setup begins
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                // Delete 'LocalComponents.xml' file in Application folder
                DeleteLocalComponentsFile();
                // create empty LocalComponents.xml file in Application Folder
                string ApplocalXmlpath = Path.Combine(Application.StartupPath, (this.MainApplication as ApplicationBase).GetLocalComponentDetailsFile());
                // Writes a fresh component list to the path that BasicUpdateCheck loads as
                // args[0]. The earlier delete ensures no leftover file is reused.
                this.MainApplication.CreateApplicationLocalXml().Save(ApplocalXmlpath);
                string[] args = new string[3];
                args[0] = ApplocalXmlpath;
                args[1] = MainApplication.GetApplicationMasterXmlUrlPath();
                args[2] = MainApplication.GetApplicationStateInfoXmlUrlPath();
                // Show notification if Updates available
                BackgroundWorker bgUpdate = new BackgroundWorker();
                bgUpdate.DoWork += new DoWorkEventHandler(BasicUpdate_DoWork);
                bgUpdate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BasicUpdate_RunWorkerCompleted);
                // The check runs off the UI thread. RunWorkerCompleted reports back to this page,
                // where updatePanel is shown if needed.
                bgUpdate.RunWorkerAsync(args);
            }

            // The parent is splitContainer.Panel2, so a change in its width reflows the cards into
            // a new number of columns.
            recentFilesPanel.Parent.Resize += new System.EventHandler(StartupDocumentNew_Resize);
            // Fills the cards on every load, whether or not the update check was started.
            UpdateRecentFiles();
        }

        private void BasicUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any other result leaves the notice hidden.
            UPDATE_MESSAGE_NEW sResult = (UPDATE_MESSAGE_NEW)e.Result;
            switch (sResult)
            {
                case UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE:
                case UPDATE_MESSAGE_NEW.UPDATE_MAJOR_AVAILABLE:
                    // Reveals the notice tile that InitializeComponent placed below settings with
                    // Visible set to false.
                    updatePanel.Visible = true;
                    break;
            }
            // Removes the temporary component list once the check is done, so the file exists only
            // while the check runs.
            DeleteLocalComponentsFile();// call function to delete Local Component file (LocalComponents.xml) in product folder
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls and only hands its result to
        /// RunWorkerCompleted.
        /// </summary>
        private void BasicUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            // retrieve the arguments
            string[] argStrings = (string[])e.Argument;
            // Do update..
            e.Result = BasicUpdateCheck(argStrings);
        }
        /// <summary>
        /// Deletes the list of installed components (LocalComponents.xml) in the program folder.
        /// </summary>
        private void DeleteLocalComponentsFile()
        {
            // Builds the same path that StartupDocumentNew_Load uses to write the file, so both
            // refer to one file.
            string ApplocalXmlpath = Path.Combine(Application.StartupPath, (this.MainApplication as ApplicationBase).GetLocalComponentDetailsFile());
            if (File.Exists(ApplocalXmlpath))
                File.Delete(ApplocalXmlpath);
        }

        /// <summary>
        /// Asks the update server whether the installed components have updates: [0] the list of
        /// installed components, [1] the master XML URL, [2] the state info XML URL.
        /// </summary>
        private UPDATE_MESSAGE_NEW BasicUpdateCheck(string[] args)
        {
            System.Xml.XmlDocument LocalXMLDocument = new System.Xml.XmlDocument();
            LocalXMLDocument.Load(args[0]);
            // The loaded component list, the master URL and the state URL are passed on in the
            // order the Load handler packed them.
            return new UpdateManager().CheckUpdateBasic(LocalXMLDocument, args[1], args[2]);
        }

        private void RemoveUnusedControls()
        {
            this.Controls.Remove(HeaderpictureBox);
            this.Controls.Remove(drarinixOpenStartPageCheckBox);
            this.Controls.Remove(drarinixProductInfoGroupBox);
            this.Controls.Remove(drarinixRecentFilesGroupBox);
        }
        private void SetRecentFilesLabelandPanelLocation()
        {
            // The exact value 100 moves the heading and card area further in, to (50,15) and
            // (50,50). Any other DPI keeps the offsets from InitializeComponent.
            if (dCurrentDPI == 100)
            {
                recentFilesLabel.Location = new System.Drawing.Point(50, 15);
                recentFilesPanel.Location = new System.Drawing.Point(50, 50);
            }
            else
            {
                recentFilesLabel.Location = new System.Drawing.Point(15, 8);
                recentFilesPanel.Location = new System.Drawing.Point(15, 40);
            }
        }
        private void AddRecentFileContainersToStartPage()
        {
            int x = 0;
            int y = 0;
            // Exactly twelve cards are created, and UpdateRecentFiles assumes that
            // recentFilesPanel holds these twelve, in this order, at indexes 0 to 11.
            for (int i = 0; i < 12; i++) // 4 x 3 = 12
            {
                // Uses the default of 3 columns. Calls must go in index order, because each
                // position builds on the x and y left by the previous call.
                GetRecentFileContainerLocation(i, ref x, ref y);
                RecentFileContainer recentFileContainer = new RecentFileContainer(this);
                recentFileContainer.Size = new Size(450, 132);
                recentFileContainer.Location = new Point(x, y);
                // Cards stay hidden until UpdateRecentFiles assigns a file to them.
                recentFileContainer.Visible = false;
                this.recentFilesPanel.Controls.Add(recentFileContainer);
            }
        }
        private void UpdateLocationsOfRecentFileContainers()
        {
            this.SuspendLayout();
            int nColumns = 0;
            // Divides the parent width by the cell width and rounds to the nearest whole number.
            // At DPI 100 a width of 1200 gives 1200/550 ≈ 2.18, so 2 columns; 1375 gives 2.5,
            // which Math.Round takes to 2.
            nColumns = (int)Math.Round((double)recentFilesPanel.Parent.Width / ((dCurrentDPI == 100) ? (550) : (467)));
            // A narrow parent, such as 200/550 rounding to 0, would give zero columns. The modulo
            // in GetRecentFileContainerLocation needs at least one column.
            if (nColumns < 1)
                nColumns = 1;
            int x = 0;
            int y = 0;
            // Walks the cards in child order from 0, because positions are accumulated through x
            // and y.
            for (int i = 0; i < recentFilesPanel.Controls.Count; i++)
            {
                GetRecentFileContainerLocation(i, ref x, ref y, nColumns);
                recentFilesPanel.Controls[i].Location = new Point(x, y);
            }
            this.ResumeLayout();
        }
        private void StartupDocumentNew_Resize(object sender, System.EventArgs e)
        {
            UpdateLocationsOfRecentFileContainers();
        }
        public void UpdateRecentFiles()
        {
            ArrayList arrayList = new ArrayList();

            // A null list hides all twelve cards in the else branch further down.
            arrayList = GeneralSettings.RecentFileList_new.ObtainRecentDocumentList();
            if (arrayList != null)
            {
                GeneralSettings.RecentFileList_new.GetOrderedListOfRecentFiles(ref arrayList);

                string fileName;
                Label displayedLabel;
                Label locationLabel;
                Label timeLabel;
                PictureBox pinPictureBox;
                PictureBox removePictureBox;
                RoundButton viewButton;
                bool IsPinned;

                // Slot i shows the i-th file of the ordered list. Slots beyond the list's length
                // are hidden, so at most twelve files are shown.
                for (int i = 0; i < 12; i++)// 4(Rows) x 3(Columns) = 12
                {
                    // Relies on the twelve cards added in the constructor being the panel's only
                    // children, in order.
                    RecentFileContainer recentFileContainer = recentFilesPanel.Controls[i] as RecentFileContainer;
                    if (i < arrayList.Count)
                    {
                        string filePath = arrayList[i].ToString();//recent file path
                        fileName = Path.GetFileName(filePath); // recent file name

                        IsPinned = false;

                        // Get Preview image of recent file if exists
                        Image previewImage = GetPreviewImageFromDictionary(filePath);
                        // A stored preview wins. Otherwise an icon from the resources is centered,
                        // or the picture is left empty.
                        if (previewImage != null)
                        {
                            recentFileContainer.pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                            recentFileContainer.pictureBox.Image = previewImage;
                        }
                        else
                        {
                            recentFileContainer.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                            recentFileContainer.pictureBox.Image = null;
                            // Check whether an icon name exists for the recent file 
                            string filepathiconName = GeneralSettings.RecentFileList_new.GetRecentFileIcon(filePath);
                            if (!String.IsNullOrEmpty(filepathiconName))
                            {
                                // Only the bare name of the stored icon is used as the resource
                                // key. For example, "dwf.png" gives "dwf".
                                String imageName = Path.GetFileNameWithoutExtension(filepathiconName);
                                if (!String.IsNullOrEmpty(imageName))
                                {
                                    // A dwf icon becomes DWFX when the file itself ends in .dwfx
                                    // (in any case). Otherwise the name keeps its original case.
                                    if (imageName.ToLower() == "dwf")
                                    {
                                        if (Path.GetExtension(fileName).ToLower() == ".dwfx")
                                        {
                                            imageName = "DWFX";
                                        }
                                    }
                                    else if (imageName.ToLower() == "catia v4" || imageName.ToLower() == "catia v5" || imageName.ToLower() == "cgr")
                                    {
                                        imageName = "Catia";
                                    }
                                    else if (imageName.ToLower() == "sat" || imageName.ToLower() == "sab")
                                    {
                                        imageName = "ACIS";
                                    }
                                    else if (imageName.ToLower() == "tif")
                                    {
                                        imageName = "IMAGE";
                                    }
                                    // An unknown key returns null here, and the picture then stays
                                    // empty.
                                    Image image = (Image)EnSuite.Properties.Resources.ResourceManager.GetObject(imageName);
                                    if (image != null)
                                    {
                                        recentFileContainer.pictureBox.Image = image;
                                    }
                                }
                                 
                            }
                        }

                        recentFileContainer.fileNameLbl.Text = fileName;
                        displayedLabel = recentFileContainer.fileNameLbl;
                        pinPictureBox = recentFileContainer.pinPicBox;
                        removePictureBox = recentFileContainer.removePicBox;
                        locationLabel = recentFileContainer.fileLocationLbl;
                        viewButton = recentFileContainer.viewBtn;
                        RoundButton quickViewButton = recentFileContainer.quickViewBtn;
                        quickViewButton.Tag = viewButton.Tag = locationLabel.Tag = removePictureBox.Tag = pinPictureBox.Tag = displayedLabel.Tag = filePath;
                        recentFileContainer.fileNameToolTip.SetToolTip(recentFileContainer.fileNameLbl, fileName);

                        // Searches by exact, case-sensitive path. Only the value "Pinned" counts
                        // as pinned; a missing entry leaves IsPinned false.
                        if (GeneralSettings.RecentFileList_new.pinStatusDictionary != null)
                        {
                            IDictionaryEnumerator Enumerator = GeneralSettings.RecentFileList_new.pinStatusDictionary.GetEnumerator();
                            while (Enumerator.MoveNext())
                            {
                                if ((string)Enumerator.Key == filePath)
                                {
                                    IsPinned = (((string)Enumerator.Value) == "Pinned") ? true : false;
                                    break;
                                }
                            }
                        }

                        if (IsPinned)
                        {
                            // A pinned file shows the unpin image, and the image Tag records the
                            // action the next click would take.
                            recentFileContainer.pinPicBox.Image = EnSuite.Properties.Resources.UnpinDefault;
                            recentFileContainer.pinPicBox.Image.Tag = "Unpin";
                            // Writes the pin state back for this path, so files without an entry
                            // get one with false.
                            GeneralSettings.RecentFileList_new.UpdatePinStatus(recentFileContainer.pinPicBox.Tag.ToString(), IsPinned);
                        }
                        else
                        {
                            recentFileContainer.pinPicBox.Image = EnSuite.Properties.Resources.PinDefault;
                            recentFileContainer.pinPicBox.Image.Tag = "Pin";
                            GeneralSettings.RecentFileList_new.UpdatePinStatus(recentFileContainer.pinPicBox.Tag.ToString(), IsPinned);
                        }
                        recentFileContainer.fileLocationLbl.Text = Path.GetDirectoryName(filePath);
                        // An empty result means no view or save time was recorded, so the clock
                        // icon is hidden with it.
                        recentFileContainer.timeLbl.Text = GetViewedOrSavedInfo(filePath);
                        if (string.IsNullOrEmpty(recentFileContainer.timeLbl.Text))
                        {
                            recentFileContainer.clockPicBox.Visible = false;
                        }
                        else
                        {
                            recentFileContainer.clockPicBox.Visible = true;
                        }
                        recentFileContainer.quickViewBtn.Visible = ShowQuickViewButton(filePath);
                        recentFileContainer.Visible = true;
                    }
                    else
                    {
                        recentFileContainer.Visible = false;
                    }
                }
                // The list was obtained for this call only and is emptied once the cards are
                // filled.
                arrayList.Clear();
                arrayList = null;
            }
            else
            {
                // No list at all hides every card.
                for (int i = 0; i < 12; i++)// 4(Rows) x 3(Columns) = 12
                {
                    RecentFileContainer recentFileContainer = recentFilesPanel.Controls[i] as RecentFileContainer;
                    recentFileContainer.Visible = false;
                }
            }
        }
        private bool ShowQuickViewButton(string strFilePath)
        {
            FILEINFO FileInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(strFilePath, FileInfo, null);
            // Images, formats and published documents never get quick view. This check runs before
            // any file-system lookup.
            if (FileInfo.eDocType == DOCUMENTTYPE.IMAGE || FileInfo.eDocType == DOCUMENTTYPE.FORMAT || FileInfo.eDocType == DOCUMENTTYPE.ESPUBLISH)
                return false;
            // For a file that exists, the answer comes from its input filter's quick view mode.
            if (File.Exists(strFilePath))
                return IsQuickViewSupported(strFilePath);
            // A missing file is offered quick view only when its type is 3D CAD.
            if (FileInfo.eDocType == DOCUMENTTYPE.CAD3D)
                return true;
            return false;
        }
        /// <summary>
        /// Returns the position through x and y, starting from the values left by the call for
        /// index - 1. With 3 columns at DPI 100, indexes 0 to 4 give (0,0), (550,0), (1100,0),
        /// (0,180) and (550,180).
        /// </summary>
        private void GetRecentFileContainerLocation(int index, ref int x, ref int y, int nColumns = 3)
        {
            int w;
            int h;
            if (dCurrentDPI == 100)
            {
                w = 550;
                h = 180;
            }
            else
            {
                w = 467;
                h = 150;
            }
            if (index == 0)
            {
                x = 0;
                y = 0;
            }
            else if (index % nColumns == 0)
            {
                x = 0;
                y = y + h;
            }
            else
            {
                // Other indexes step right one cell width on the same row.
                x = x + w;
            }
        }
        private bool IsQuickViewSupported(string filePath)
        {
            return FileDialogs.GetQuickViewMode(FileDialogs.GetInputFileFilterName(filePath));
        }
        private string GetViewedOrSavedInfo(string filePath)
        {
            string viewedOrSavedInfo = string.Empty;
            // Each value is a list whose entry 0 is the time text and entry 1 is the kind of
            // access.
            IDictionaryEnumerator Enumerator = GeneralSettings.RecentFileList_new.fileInfoDictionary.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                if ((string)Enumerator.Key == filePath)
                {
                    ArrayList info = (Enumerator.Value as ArrayList);
                    string dateTime = info[0].ToString();
                    string sdURLType = info[1].ToString();
                    // An empty time gives an empty result, which hides the card's clock icon.
                    if (string.IsNullOrEmpty(dateTime))
                        return viewedOrSavedInfo;
                    //Need To Remove seconds portion
                    int nIndex = dateTime.LastIndexOf(':');
                    if (nIndex != -1)
                    {
                        dateTime = dateTime.Remove(nIndex);
                    }
                    // A kind of "V" or empty is shown as viewed; any other kind is shown as saved.
                    if (sdURLType == "V" || sdURLType == String.Empty)
                    {
                        viewedOrSavedInfo = "Last Viewed: " + dateTime;
                        return viewedOrSavedInfo;
                    }
                    else
                    {
                        viewedOrSavedInfo = "Saved: " + dateTime;
                        return viewedOrSavedInfo;
                    }
                }
            }
            // A path with no entry also gives an empty string.
            return viewedOrSavedInfo;
        }
        Bitmap GetPreviewImageFromDictionary(string filepath)
        {
            string appFolderPath = GeneralSettings.applicationFolderPath;
            // Values are file names relative to the application folder.
            IDictionaryEnumerator Enumerator = GeneralSettings.RecentFileList_new.imagesDictionary.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                if ((string)Enumerator.Key == filepath)
                {
                    string fileName = appFolderPath + "\\" + Enumerator.Value.ToString();
                    if (File.Exists(fileName))
                    {
                        // A file that cannot be read as a bitmap is skipped, and the search then
                        // continues, ending in null if nothing loads.
                        try
                        {
                            // Read the image from the file
                            return new Bitmap(fileName);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Prefers a bitmap named by the stored icon in the Images folder under the startup path.
        /// When there is no stored name or no such file, it falls back to an icon chosen by file
        /// extension.
        /// </summary>
        System.Drawing.Bitmap GetIconFromFilePath(string filePath)
        {
            // Check whether an icon name exists for the recent file 
            string strIconName = GeneralSettings.RecentFileList_new.GetRecentFileIcon(filePath);

            // If it exists, check whether the file image name exists in the Product Directory
            if (strIconName != null && strIconName != String.Empty)
            {
                String iconPath = (Application.StartupPath + "\\Images\\" + strIconName);
                if (File.Exists(iconPath))
                {
                    return new System.Drawing.Bitmap(iconPath);
                }
                else// Else, get the icon based on our logic in the function 'IconFromFileExtension'
                {
                    return DRARINIXUtilities.IconFromFileExtension(filePath);
                }
            }
            else
            {
                // We need to get the Icon to be shown based on our logic
                return DRARINIXUtilities.IconFromFileExtension(filePath);
            }
        }
        /// <summary>
        /// Every tile shares this handler. The panel, its picture and its label all carry the same
        /// Tag, so a click anywhere on a tile runs the same action.
        /// </summary>
        private void ApplicationInfoItems_Click(object sender, EventArgs e)
        {
            if ((sender is Panel) || (sender is PictureBox) || (sender is Label))
            {
                string strTag = ((Control)sender).Tag.ToString();
                if (strTag == "Help")
                {
                    (this.MainApplication as ApplicationBase).ShowHelpDocument(null);
                }
                else if (strTag == "Whats new?")
                {
                    // Opens the what's-new address in a browser document.
                    string WhatsNewpath = ((EnSuiteClass)(this.MainApplication)).GetWhatIsNewUrl();
                    CreateWhatsNewDocument(WhatsNewpath);
                }
                else if (strTag == "About Application")
                {
                    string url = "";
                    // Picks one of two product web pages by application name. Errors from starting
                    // the default browser are ignored.
                    if (this.MainApplication.GetApplicationName() == "EnSuite-Lite")
                    {
                        url = "https://www.softwarevendor.example/products/ensuite-lite/";
                    }
                    else
                    {
                        url = "http://www.softwarevendor.example/products/ensuite2/";
                    }
                    try
                    {
                        Process.Start(url);
                    }
                    catch (Exception) { }
                }
                else if (strTag == "Settings")
                {
                    ((EnSuiteClass)(this.MainApplication)).ShowSettingsUI();
                }
            }
        }
        /// <summary>
        /// Reuses an open browser document if there is one, activates it and loads the address.
        /// Otherwise it creates a new browser document and adds it when creation succeeds.
        /// </summary>
        public void CreateWhatsNewDocument(string sUrlPath)
        {
            IDocument docHandle = null;
            if (!(this.MainApplication as ApplicationBase).GetDocHandleIfOpenedAlready(DOCUMENTTYPE.BROWSER, ref docHandle))
            {
                IDocument docLoad = (this.MainApplication as ApplicationBase).CreateDocument(DOCUMENTTYPE.BROWSER, new object[] { sUrlPath });
                if (docLoad != null)
                {
                    (this.MainApplication as ApplicationBase).AddDocument(docLoad);
                }
            }
            else
            {
                (this.MainApplication as ApplicationBase).SetActiveDocument(docHandle);
                (docHandle as IWebDocument).OpenURL(sUrlPath, null);
            }
        }

        /// <summary>
        /// Highlights the whole tile. For a picture or label the color is set on its parent panel,
        /// so the tile looks the same wherever the pointer enters.
        /// </summary>
        private void ApplicationInfoItems_MouseEnter(object sender, System.EventArgs e)
        {
            if (sender is Panel)
            {
                (sender as Panel).BackColor = System.Drawing.Color.FromArgb(253, 236, 171);
            }
            else if ((sender is PictureBox) || (sender is Label))
            {
                ((sender as Control).Parent as Panel).BackColor = System.Drawing.Color.FromArgb(253, 236, 171);
            }
        }

        /// <summary>
        /// Clears the highlight set on mouse enter, using the same rule for picking the parent
        /// panel.
        /// </summary>
        private void ApplicationInfoItems_MouseLeave(object sender, System.EventArgs e)
        {
            if (sender is Panel)
            {
                (sender as Panel).BackColor = System.Drawing.Color.Transparent;
            }
            else if ((sender is PictureBox) || (sender is Label))
            {
                ((sender as Control).Parent as Panel).BackColor = System.Drawing.Color.Transparent;
            }
        }
    }
}
