/*
 * Behaviour for one recent-file card in the start-up window's recent-files list. The View and
 * Quick View buttons open the file through a start-up document object that every card shares. The
 * pin and remove icons change the shared recent-file list in GeneralSettings, and the location
 * label opens Explorer. Each handler reads the file path from its sender's Tag. Each icon's state
 * is kept as a string ("Pin", "Unpin", "Remove") in its Image.Tag, which the hover handlers read
 * and copy onto each image they swap in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DocumentManager
{
    public partial class RecentFileContainer : Panel
    {
        /// <summary>
        /// The pin state chosen by the latest pin click; it is true when that click pinned the
        /// file.
        /// </summary>
        bool bIsPinClicked = false;
        /// <summary>
        /// Static, so every card shares it. It is set by the first constructor call that finds it
        /// null or disposed, and later cards keep that object even if they pass a different one.
        /// </summary>
        public static StartupDocumentBase startUpDocObj;

        /// <summary>
        /// Recent files Container initializer.
        /// </summary>
        /// <param name="startUpDocObj_in">Share application start-up window.</param>
        public RecentFileContainer(StartupDocumentBase startUpDocObj_in)
        {
            InitializeComponent();
            // User painting with double buffering keeps the border redraw on resize from
            // flickering.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            if (startUpDocObj == null || startUpDocObj.IsDisposed)
            {
                startUpDocObj = startUpDocObj_in;
            }
        }

        /// <summary>
        /// Recent file Container level drawing setting.
        /// </summary>
        /// <param name="e">Paint event.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The top edge starts at y=5 to match the picture box at (0,5). With a ClientSize of
            // 400x140, the rectangle is at (0,5) with width 399 and height 131, so its right edge
            // is at x=399 and its bottom edge at y=136, both inside the client area.
            using (Pen pen = new Pen(Color.FromArgb(170, 170, 170))) { e.Graphics.DrawRectangle(pen, 0, 5, ClientSize.Width - 1, ClientSize.Height - 9); } // draw the border of the file container
        }

        #region Control_Events

        // Event for View_Btn and QuickView_Btn at Recent Files Panel.
        private void View_QuickView_Btn_Click(object sender, EventArgs e)
        {
            RoundButton senderBtn = sender as RoundButton;
            // Both buttons must carry the file path in Tag; a null Tag throws here.
            string filePath = senderBtn.Tag.ToString();

            // preventing crash when recent file is deleted directly from viewing location
            if (File.Exists(filePath))
            {
                bool bIsQuickView = false;
                // Both buttons share this handler, so the mode comes from the button text.
                // Changing quickViewBtn.Text away from "Quick View" (in any letter case) would
                // make it open in normal view.
                if (senderBtn.Text.ToLower() == "quick view") { bIsQuickView = true; }
                startUpDocObj.ViewDocument(filePath, bIsQuickView);
            }
            else
            {
                // Show message when file doesn't exist...
                string title = "File not found!";
                string message = "The file '" + filePath + "' does not exist. Do you want to delete it from Recent Files List?";
                string sAppName = GetApplicationName();
                // The missing path is removed from the list only when the user answers Yes.
                if (GeneralUI.ActivateErrorMsgWndWithYesNo(null, sAppName, title, message) == DialogResult.Yes)
                {
                    GeneralSettings.RecentFileList_new.UpdateFileList(filePath, UPDATEFILELIST.DELETE);
                }
            }
        }

        /// <summary>
        /// Returns an empty name when no main application is attached, so the dialog still shows.
        /// </summary>
        private string GetApplicationName()
        {
            string sAppName = string.Empty;
            if (startUpDocObj.MainApplication != null) { sAppName = startUpDocObj.MainApplication.GetApplicationName(); }
            return sAppName;
        }

        // Event for Pin button click
        private void PinPicBox_Click(object sender, EventArgs e)
        {
            // Flow: read the file's current state from the dictionary, flip it and swap the icon,
            // save the new state with UpdatePinStatus, then rebuild the list with
            // RestoreRecentFiles. Saving comes before the rebuild so the rebuilt list shows the
            // new state.
            bIsPinClicked = false;

            bool bPinned = false;
            PictureBox pinPictureBox = sender as PictureBox;

            //bool for pinned/unpinned
            foreach (DictionaryEntry kvp in GeneralSettings.RecentFileList_new.pinStatusDictionary)
            {
                // The loop does not stop at a match. A value of "Pinned" means pinned; any other
                // value, or no entry for the path, counts as unpinned.
                if (kvp.Key.ToString() == pinPictureBox.Tag.ToString()) 
                {
                    bPinned = kvp.Value.ToString() == "Pinned" ? true : false ;
                }
            }

            // check if not pinned
            if (!bPinned)
            {
                // An unpinned file becomes pinned, and its icon becomes Unpin so the next click
                // offers to undo it.
                bIsPinClicked = true;
                pinPictureBox.Image = Properties.Resources.UnpinDefault;
                pinPictureBox.Image.Tag = "Unpin";
            }
            // checks if pinned
            else
            {
                bIsPinClicked = false;
                pinPictureBox.Image = Properties.Resources.PinDefault;
                pinPictureBox.Image.Tag = "Pin";
            }

            //update the dictionary with correct pin status
            GeneralSettings.RecentFileList_new.UpdatePinStatus(pinPictureBox.Tag.ToString(), bIsPinClicked);

            //restore updated list with correct pin status icon.
            GeneralSettings.RecentFileList_new.RestoreRecentFiles();
        }

        // Event for Remove button click
        private void RemovePicBox_Click(object sender, EventArgs e)
        {
            // Deletes the path at once, with no confirmation.
            GeneralSettings.RecentFileList_new.UpdateFileList((sender as PictureBox).Tag.ToString(), UPDATEFILELIST.DELETE);
        }

        // Event for Pin and Remove button Mouse Enter.
        private void PinRemovePicBox_MouseEnter(object sender, EventArgs e)
        {
            PictureBox currentPicBox = sender as PictureBox;
            // The state string is read before the image is swapped, because the new resource image
            // does not carry it.
            string currentPicBoxTag = currentPicBox.Image.Tag.ToString();

            switch (currentPicBoxTag)
            {
                case "Pin":
                    // set current picture to pin hover
                    currentPicBox.Image = Properties.Resources.PinHover;

                    //Set Tooltip
                    pinToolTip.RemoveAll();
                    // RemoveAll clears the previous text from the shared tooltip before the new
                    // text is set.
                    pinToolTip.SetToolTip(currentPicBox, "Pin to Recent Files");

                    break;

                case "Unpin":
                    // set current picture to unpin hover
                    currentPicBox.Image = Properties.Resources.UnpinHover;

                    //Set Tooltip
                    pinToolTip.RemoveAll();
                    pinToolTip.SetToolTip(currentPicBox, "Unpin from Recent Files");

                    break;

                case "Remove":
                    currentPicBox.Image = Properties.Resources.RemoveHover;

                    //Set Tooltip
                    removeToolTip.RemoveAll();
                    removeToolTip.SetToolTip(currentPicBox, "Remove from Recent Files");
                    break;

                default: break;
            }
            // Putting the state back on the new image lets MouseLeave and the pin click find it
            // again.
            currentPicBox.Image.Tag = currentPicBoxTag;
        }

        // Event for Pin and Remove button Mouse Leave.
        private void PinRemovePicBox_MouseLeave(object sender, EventArgs e)
        {
            PictureBox currentPicBox = sender as PictureBox;
            string currentPicBoxTag = currentPicBox.Image.Tag.ToString();

            switch (currentPicBoxTag)
            {
                case "Pin":
                    currentPicBox.Image = Properties.Resources.PinDefault;
                    break;

                case "Unpin":
                    currentPicBox.Image = Properties.Resources.UnpinDefault;
                    break;

                case "Remove":
                    currentPicBox.Image = Properties.Resources.RemoveDefault;
                    break;

                default: break;
            }
            currentPicBox.Image.Tag = currentPicBoxTag;
        }

        // Event for Location Label Mouse Enter.
        private void FileLocationLbl_MouseEnter(object sender, EventArgs e)
        {
            Label senderLbl = sender as Label;
            // Black on hover. MouseLeave restores the gray (80, 80, 80) used in the designer, so
            // keep the two in step.
            senderLbl.ForeColor = Color.Black;
        }

        // Event for Location Label Mouse Leave.
        private void FileLocationLbl_MouseLeave(object sender, EventArgs e)
        {
            Label senderLbl = sender as Label;
            senderLbl.ForeColor = Color.FromArgb(80, 80, 80);
        }

        // Event for Location Label Click.
        private void OpenFileLocationLbl_Click(object sender, EventArgs e)
        {
            string currentFilePath = (sender as Label).Tag.ToString();
            string selectPath = currentFilePath;

            // Explorer splits its /Select, argument at commas, so a path that contains one is
            // quoted.
            if (currentFilePath.Contains(","))
            {
                selectPath = "\"" + currentFilePath + "\"";
            }

            if (File.Exists(currentFilePath))
            {
                System.Diagnostics.Process.Start("Explorer", "/Select," + selectPath);
            }
            else
            {

                // If the file is gone, its folder is opened instead. If the folder is gone too,
                // Explorer is started with no target.
                string folderPath = Path.GetDirectoryName(currentFilePath);
                if (!Directory.Exists(folderPath))
                {
                    folderPath = "Explorer";
                }
                System.Diagnostics.Process.Start(folderPath);
            }
        }

        // Method for PictureBox Paint event.
        private void PictureBox_Paint(object sender, PaintEventArgs e)
        {
            PictureBox currentPicBox = sender as PictureBox;
            // Draws a one-pixel light gray border around the thumbnail area.
            ControlPaint.DrawBorder(e.Graphics, currentPicBox.ClientRectangle, Color.LightGray, ButtonBorderStyle.Solid);
        }
        #endregion
    }
}
