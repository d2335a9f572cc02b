/*
 * Serves as the product's start page. The constructor builds the header, the recent-files list,
 * the product-info list and the start-page checkbox, and subscribes to the recent-file list's
 * Restore event. On Load both lists are filled. A double-click or the Enter key on a recent file
 * goes through ViewDocument to the openNewDocument event. The checkbox writes the ShowStartUpPage
 * setting, and Dispose removes the Restore subscription so the settings object no longer calls
 * into a disposed page.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The start page of a product: header, recent files (a click opens the file through openNewDocument),
    /// product information and the "show the start page at start" option (CommonSettings.ShowStartUpPage). The
    /// product's page lays the controls out. It is the application's STARTUP document.
    /// </summary>
    public class StartupDocumentBase : DocumentBase, IDocument
    {
        protected PictureBox HeaderpictureBox;

        protected PictureBox applicationNamePicBox;

        protected UltraGroupBox drarinixRecentFilesGroupBox;

        protected UltraListView drarinixRecentFilesListView;

        protected UltraGroupBox drarinixProductInfoGroupBox;

        protected UltraListView drarinixProductInfoListView;

        protected CheckBox drarinixOpenStartPageCheckBox;

        /// <summary>
        /// Caps the entries UpdateRecentFileList adds. A new count from SetNumofRecentFileCount
        /// shows only at the next refresh (Load or Restore). Zero or a negative count leaves the
        /// list empty.
        /// </summary>
        private int m_NumofRecentFiles = 10;

        /// <summary>Raised to open a file (a recent file, or one the page offers).</summary>
        public event OpenNewDocument openNewDocument;

        public StartupDocumentBase()
        {
            HeaderpictureBox = new PictureBox { Dock = DockStyle.Top };
            applicationNamePicBox = new PictureBox();
            HeaderpictureBox.Controls.Add(applicationNamePicBox);

            drarinixRecentFilesGroupBox = new UltraGroupBox { Text = "Recent Files" };
            drarinixRecentFilesListView = new UltraListView { Dock = DockStyle.Fill };
            // Each item's key is the file's full path, set in UpdateRecentFileList, so the
            // double-click opens that path rather than the shown name.
            drarinixRecentFilesListView.ItemDoubleClick += delegate(object sender, ItemDoubleClickEventArgs e) { ViewDocument((string)e.Item.Key, false); };
            drarinixRecentFilesListView.KeyDown += RecentFilesListView_KeyDown;
            drarinixRecentFilesGroupBox.Controls.Add(drarinixRecentFilesListView);

            drarinixProductInfoGroupBox = new UltraGroupBox { Text = "Product Information" };
            drarinixProductInfoListView = new UltraListView { Dock = DockStyle.Fill };
            drarinixProductInfoGroupBox.Controls.Add(drarinixProductInfoListView);

            drarinixOpenStartPageCheckBox = new CheckBox { Text = "Show Start Page at startup", AutoSize = true };
            // The initial value is set before CheckedChanged is hooked, so loading the setting
            // does not write it back and save it.
            drarinixOpenStartPageCheckBox.Checked = GeneralSettings.CommonSettings.ShowStartUpPage;
            drarinixOpenStartPageCheckBox.CheckedChanged += OpenStartPageCheckBox_CheckedChanged;

            Controls.Add(HeaderpictureBox);
            Controls.Add(drarinixRecentFilesGroupBox);
            Controls.Add(drarinixProductInfoGroupBox);
            Controls.Add(drarinixOpenStartPageCheckBox);

            // The page stays subscribed for its whole life. Dispose removes the handler.
            GeneralSettings.RecentFileList_new.Restore += UpdateRecentFileList;
            // When MainApplication is null at load time, the product list stays empty.
            Load += delegate
            {
                UpdateRecentFileList();
                UpdateProductInfoList();
            };
        }

        public short GetDocumentType()
        {
            return DOCUMENTTYPE.STARTUP;
        }

        /// <summary>The start page has no icon of its own.</summary>
        public string GetIcon()
        {
            return null;
        }

        /// <summary>How many recent files the page lists.</summary>
        public void SetNumofRecentFileCount(int count)
        {
            m_NumofRecentFiles = count;
        }

        /// <summary>Opens a file, in quick view or not.</summary>
        public void ViewDocument(string fileName, bool isQuickView)
        {
            // Copying the event to a local means a handler removed between the check and the call
            // cannot cause a null call. With no subscriber, nothing opens.
            OpenNewDocument handler = openNewDocument;
            if (handler != null)
                handler(fileName, isQuickView);
        }

        private void UpdateRecentFileList()
        {
            // Guards against a Restore that arrives after the page's controls are gone.
            if (IsDisposed)
                return;
            drarinixRecentFilesListView.Items.Clear();
            ArrayList files = GeneralSettings.RecentFileList_new.ObtainRecentDocumentList();
            // The list is reordered in place before the cap is applied. With 15 files and a cap of
            // 10, the first 10 of the ordered list are shown.
            GeneralSettings.RecentFileList_new.GetOrderedListOfRecentFiles(ref files);
            for (int i = 0; i < files.Count && i < m_NumofRecentFiles; i++)
            {
                string file = (string)files[i];
                // The key holds the full path and the text holds only the file name, so a path
                // ending in a.dwg is listed as a.dwg.
                drarinixRecentFilesListView.Items.Add(file, Path.GetFileName(file));
            }
        }

        private void UpdateProductInfoList()
        {
            drarinixProductInfoListView.Items.Clear();
            if (MainApplication == null)
                return;
            drarinixProductInfoListView.Items.Add("Name", MainApplication.GetApplicationName());
            drarinixProductInfoListView.Items.Add("Version", "Version " + MainApplication.GetApplicationVersion());
            drarinixProductInfoListView.Items.Add("Build", "Build " + MainApplication.GetApplicationBuildDate());
        }

        private void RecentFilesListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens only the active item. With none active, the key is ignored.
            if (e.KeyCode == Keys.Return && drarinixRecentFilesListView.ActiveItem != null)
                ViewDocument((string)drarinixRecentFilesListView.ActiveItem.Key, false);
        }

        private void OpenStartPageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            GeneralSettings.CommonSettings.ShowStartUpPage = drarinixOpenStartPageCheckBox.Checked;
            // Each toggle is saved at once.
            GeneralSettings.CommonSettings.SaveSettings();
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribed before the base dispose, so Restore never reaches this page afterwards.
            GeneralSettings.RecentFileList_new.Restore -= UpdateRecentFileList;
            base.Dispose(disposing);
        }
    }
}
