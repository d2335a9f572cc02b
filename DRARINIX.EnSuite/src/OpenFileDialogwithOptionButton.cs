using System;
using System.Linq;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.EnSuite.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuite
{
    class OpenFileDialogwithOptionButton : CustomizedFileDialog
    {
        private IAppInterface m_appInterface;
        private Button m_OptionBtn;
        private Button m_QuickviewBtn;  // Quick view button for logfile reader
        private Label toolTipLabel;
        private PictureBox m_PreviewImgBox;
        private bool m_IsQuickView = false;
        private string _lastSelectedFilePath = string.Empty; // capturing the last clicked (selected) file path
        double WidthFact = 0;
        double HeightFact = 0;

        public OpenFileDialogwithOptionButton(IAppInterface appInterface)
        {
            m_appInterface = appInterface;
            SetFileDialogOption = FILEDIALOGOPTION.NONE;

            FilterComboboxEventHandler += new FilterCombobox_EventHandler(OpenFileDialogwithOptionButton_FilterComboboxEventHandler);
            SelectionChanged += new SelectionChangedHandler(OpenFileDialogwithOptionButton_SelectionChanged);
            CommitEventHandler += new CommitHandler(OpenFileDialogwithOptionButton_CommitEventHandler);
            LoadEventHandler += new LoadHandler(OpenFileDialogwithOptionButton_LoadEventHandler);
        }

        public bool IsQuickView
        {
            get { return m_IsQuickView; }
        }

        /// <summary>
        /// Function to handle the commit event of this dialog
        /// </summary>
        /// <param name="mFileName"></param>
        /// <returns>Retruns true on success of the event</returns>
        private bool OpenFileDialogwithOptionButton_CommitEventHandler(string mFileName)
        {
            // Only a Quick View commit is checked; a normal View commit is always accepted.
            if (m_IsQuickView)
            {
                if (FileDialogs.GetQuickViewMode(FileDialogs.GetInputFileFilterName(mFileName)))
                {
                    return true;
                }
                else
                {
                    // Either answer clears the quick view flag, so callers reading IsQuickView open
                    // the file normally; No returns false and the dialog stays open.
                    if (MessageBox.Show("Quick View option is not supported for the selected file type." +
                        "Do you want to open the file in normal mode?", "Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        m_IsQuickView = false;
                        return true;
                    }
                    else
                    {
                        m_IsQuickView = false;
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Function to handle the event when the combobox is changed containing various file extensions
        /// </summary>
        /// <param name="m_filterComboHandle"></param>
        private void OpenFileDialogwithOptionButton_FilterComboboxEventHandler(int m_filterComboHandle)
        {
            // The button follows the filter combobox only while no file name is entered; once a
            // file is chosen, SelectionChanged decides from that file's own filter.
            if (m_QuickviewBtn != null && FileName == string.Empty)
            {
                bool m_isEnable = FileDialogs.GetQuickViewMode(SelectedTextofSaveAsType);
                m_QuickviewBtn.Enabled = m_isEnable;
            }
        }

        /// <summary>
        /// Function to handle the event when the selected logfile name is changed
        /// </summary>
        /// <param name="path"></param>
        private void OpenFileDialogwithOptionButton_SelectionChanged(string path)
        {
            // Selection events can arrive before the load handler creates the button, hence the
            // null check.
            if (null != m_QuickviewBtn)
            {
                bool m_isEnable = FileDialogs.GetQuickViewMode(FileDialogs.GetInputFileFilterName(path));
                m_QuickviewBtn.Enabled = m_isEnable;
            }

            GetFilePreviewImageFromUIPManager(path); //function to get the selected file path and show the preview image
        }

        /// <summary>
        /// Event handler when the dialog is loaded
        /// Resizes the dialog, moves the controls to new locations and adds the preview box and the extra buttons
        /// </summary>
        /// <param name="parent"></param>
        private void OpenFileDialogwithOptionButton_LoadEventHandler(int parent)
        {
            // The load handler's order matters: sizes use WidthFact/HeightFact set here, the
            // Cancel move reads the Quick View button's rectangle, and OffsetControls then shifts
            // Cancel, View and Quick View up and left together.
            RECT lpRect;
            lpRect = new RECT();
            GetWindowRect(parent, ref lpRect);
            // The factors scale design-time pixel values to the dialog's real size; a 1122 pixel
            // wide window gives WidthFact 2.0, so the 75 pixel Quick View width becomes 150.
            WidthFact = ((lpRect.Right - lpRect.Left) / 561.0);
            // A zero factor would collapse every scaled size and offset to zero, so it falls back
            // to 1.
            if (WidthFact == 0)
                WidthFact = 1;

            HeightFact = ((lpRect.Bottom - lpRect.Top) / 417.0);
            if (HeightFact == 0)
                HeightFact = 1;
            // The first argument widens the dialog and the second makes it taller; at HeightFact
            // 1.0 that is 165 and 23 pixels, and the width gain also scales by height.
            ResizeOpenDialog(parent, (int)(165 * HeightFact), (int)(23 * HeightFact));
            // Runs before any selection event can reach GetFilePreviewImageFromUIPManager, which
            // uses m_PreviewImgBox without a null check.
            SetPreviewImgPicBox( parent);
            ChangeOpenButtonText(parent);
            SetQuickViewButton(parent);
            MoveCancelButton(parent);
            OffsetControls(parent);
            SetOptionsButton(parent);

            //show a tooltip for the option button
            SettooltipforOptionsButton(parent);
        }

        /// <summary>
        /// Function to get the path of the file as input and show the selected file path and show the preview of the file 
        /// </summary>
        /// <param name="InputFilePath"></param>
        private void GetFilePreviewImageFromUIPManager(string InputFilePath)
        {
            // Kept so that turning the preview option back on can regenerate the preview for the
            // same file.
            _lastSelectedFilePath = InputFilePath; //capturing the path of file selected

            // The old preview is cleared first, so a file that returns early below never shows the
            // previous file's thumbnail.
            m_PreviewImgBox.Image = null;
            m_PreviewImgBox.BorderStyle = BorderStyle.None;
            m_PreviewImgBox.Visible = true;

            FILEINFO tmpFileinfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(InputFilePath, tmpFileinfo);

            // If selected file is not a cad file return
            if (tmpFileinfo.eDocType != DOCUMENTTYPE.CAD3D
                && tmpFileinfo.eDocType != DOCUMENTTYPE.CAD2D
                && tmpFileinfo.eFileType != "EDRAWINGS")
            {
                return;
            }

            bool bIsFilePrevSupported = false;

            if (GeneralUtility.FilePreviewSupportedFormats(tmpFileinfo.eFileType))
                bIsFilePrevSupported = true;

            // Show the no preview image if the file type does not support a preview
            if (!bIsFilePrevSupported)
            {
                // A CAD type without preview support shows the no preview image, even when the
                // preview setting is off.
                this.SetFilePreviewImageToPicBox(null);
                return;
            }
            else
            {
                //ckhbox show/hide file preview is unchecked.
                if (!CADSettings.m_CADSettings.ShowFilePreview)
                {
                    // With the setting off the box stays empty, which
                    // M_PreviewCkhBox_CheckStateChanged uses to know a preview must be generated
                    // again.
                    return;
                }
            }

            // Set the file peview image to the picture box. Shows no preview available msg if not able to generate preview image
            System.Drawing.Image img = this.GetFilePreviewImage(InputFilePath);
            this.SetFilePreviewImageToPicBox(img);
        }

        /// <summary>
        /// Returns null when no thumbnail path comes back, the file cannot be loaded, or any
        /// exception is thrown; the caller then shows the no preview image.
        /// </summary>
        private Image GetFilePreviewImage(string filePath)
        {
            Image img = null;
            try
            {
                // Get the generated thumbnail image
                string prevBmpPath = filePath;
                string prevFileName = string.Empty;
                if (m_appInterface != null)
                {
                    prevFileName = m_appInterface.GetFilePrevImg(prevBmpPath);
                }
                if (!String.IsNullOrEmpty(prevFileName))
                {
                    Image prevImage = GeneralUtility.GetImgfromFilePath(prevFileName, true);
                    if (prevImage != null)
                    {
                        // Resize and set the preview image to resize picturebox
                        img = GeneralUtility.GetScaledImage(prevImage);
                    }
                }

                return img;
            }
            catch (Exception)
            {
                return img;
            }

        }
        /// <summary>
        /// Function to set the pic box with the given preview image that should be already maximum size with resolution maintained
        /// </summary>
        /// <param name="PreviewImg"></param>
        private void SetFilePreviewImageToPicBox(Image PreviewImg)
        {
            // A null image shows the no preview resource with a single border, so the empty state
            // is visible.
            if (null == PreviewImg)
            {
                this.m_PreviewImgBox.Image = EnSuite.Properties.Resources.NoPreviewAvailable;
                m_PreviewImgBox.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                // Set the preview image
                this.m_PreviewImgBox.Image = PreviewImg;

                m_PreviewImgBox.BorderStyle = BorderStyle.None;
            }
        }

        /// <summary>
        /// Resizes the the dialog as per the values recived
        /// </summary>
        /// <param name="xOffset"></param>
        /// <param name="yOffset"></param>
        private void ResizeOpenDialog(int parent, int xOffset, int yOffset)
        {
            RECT lpRect;
            lpRect = new RECT();
            GetWindowRect(parent, ref lpRect);
            // Right and bottom edges grow while the top left corner stays fixed.
            lpRect.Right = lpRect.Right + xOffset;
            lpRect.Bottom = lpRect.Bottom + yOffset;
            ReSizeDialog(lpRect);
        }

        /// <summary>
        /// Change teh Open button text from &open to &view
        /// </summary>
        private void ChangeOpenButtonText(int parent)
        {
            SetControlText(IDOK, "&View");
        }

        /// <summary>
        /// Create the quick view button
        /// </summary>
        private void SetQuickViewButton(int parent)
        {
            m_QuickviewBtn = new Button();
            m_QuickviewBtn.Name = "quickViewButton";
            m_QuickviewBtn.Text = "&Quick View";
            m_QuickviewBtn.Click += new System.EventHandler(this.quickViewButton_Click);
            int hwnd;
            hwnd = GetDlgItem(parent, IDOK);
            RECT lpRect;
            lpRect = new RECT();
            // The new button sits 4 scaled pixels under View; screen coordinates are turned into
            // dialog client coordinates before placement.
            GetWindowRect(hwnd, ref lpRect);
            POINT point = new POINT();
            point.X = lpRect.Left;
            point.Y = lpRect.Bottom + (int)(4 * HeightFact);
            ScreenToClient(parent, ref point);
            System.Drawing.Size size = new System.Drawing.Size((int)(75 * WidthFact), (int)(23 * HeightFact));
            SetControl(m_QuickviewBtn, point, size);

        }

        /// <summary>
        /// Move the Cancel button to proper location
        /// </summary>
        private void MoveCancelButton(int parent)
        {
            // The Cancel position comes from the Quick View button, so without that button Cancel
            // stays where it is.
            if (null == m_QuickviewBtn)
                return;
            // Reading Handle forces the Windows control to be created if it does not exist yet.
            int hwnd = (int)m_QuickviewBtn.Handle;
            RECT lpRect;
            lpRect = new RECT();
            GetWindowRect(hwnd, ref lpRect);
            POINT point = new POINT();
            point.X = lpRect.Left;
            point.Y = lpRect.Bottom + (int)(4 * HeightFact);
            MoveControl(IDCANCEL, point);
        }

        /// <summary>
        /// Ofsets the controls on the dialog
        /// </summary>
        private void OffsetControls(int parent)
        {
            //move the cancel button
            RECT lpRect;
            lpRect = new RECT();
            GetWindowRect(GetDlgItem(parent, IDCANCEL), ref lpRect);
            POINT point = new POINT();
            // Each move uses the control's bottom left corner less a scaled offset, assuming
            // MoveControl places the control's top left at that point; at factor 1.0 a 23 pixel
            // tall button moves up 0 and left 35.
            point.X = lpRect.Left - (int)(35 * WidthFact);
            point.Y = lpRect.Bottom - (int)(23 * HeightFact);
            MoveControl(IDCANCEL, point);

            //move the open button
            GetWindowRect(GetDlgItem(parent, IDOK), ref lpRect);
            point = new POINT();
            point.X = lpRect.Left - (int)(35 * WidthFact);
            point.Y = lpRect.Bottom - (int)(23 * HeightFact);
            MoveControl(IDOK, point);

            //move the quik view button
            GetWindowRect((int)(m_QuickviewBtn.Handle), ref lpRect);
            point = new POINT();
            point.X = lpRect.Left - (int)(35 * WidthFact);
            point.Y = lpRect.Bottom - (int)(23 * HeightFact);
            // This control is located by its handle while the others go through dialog item IDs.
            MoveControl((int)(m_QuickviewBtn.Handle), point);

            //move the filename box
            GetWindowRect(GetDlgItem(parent, 1148), ref lpRect);
            point = new POINT();
            point.X = lpRect.Left - (int)(20 * WidthFact);
            point.Y = lpRect.Bottom - (int)(20 * HeightFact);
            MoveControl(1148, point);

            //move the filetype combobox
            GetWindowRect(GetDlgItem(parent, 1136), ref lpRect);
            point = new POINT();
            point.X = lpRect.Left - (int)(20 * WidthFact);
            point.Y = lpRect.Bottom - (int)(20 * HeightFact);
            MoveControl(1136, point);
        }

        #region Set the Options Button

        /// <summary>
        /// Function to add the options button
        /// </summary>
        private void SetOptionsButton(int parent)
        {
            m_OptionBtn = new Button();
            m_OptionBtn.Name = "optionsButton";
            m_OptionBtn.BackgroundImageLayout = ImageLayout.Center;
            m_OptionBtn.BackgroundImage = EnSuite.Properties.Resources.Option;
            m_OptionBtn.Click += new System.EventHandler(this.optionButton_Click);
            m_OptionBtn.MouseHover += new System.EventHandler(m_OptionBtn_MouseHover);
            m_OptionBtn.MouseLeave += new System.EventHandler(m_OptionBtn_MouseLeave);
            int hwnd;
            hwnd = GetDlgItem(parent, IDOK);
            RECT lpRect;
            lpRect = new RECT();
            GetWindowRect(hwnd, ref lpRect);
            POINT point = new POINT();
            // Placed 12 scaled pixels right of View, read before OffsetControls? No, this runs
            // after OffsetControls, so it uses View's moved position.
            point.X = lpRect.Right + (int)(12 * WidthFact);
            point.Y = lpRect.Top;
            ScreenToClient(parent, ref point);
            // Both sides scale by WidthFact, keeping the button square.
            System.Drawing.Size size = new System.Drawing.Size((int)(23 * WidthFact), (int)(23 * WidthFact));
            SetControl(m_OptionBtn, point, size);
        }
        private void SetPreviewImgPicBox( int parent)
        {
            m_PreviewImgBox = new PictureBox();
            m_PreviewImgBox.Name = "previewImg";
            m_PreviewImgBox.SizeMode = PictureBoxSizeMode.CenterImage;

            RECT lpRect = new RECT();
            GetWindowRect(GetDlgItem(parent, IDOK), ref lpRect);
            POINT point = new POINT();
            point.X = lpRect.Right + (int)(10 * WidthFact);
            // The box sits 220 scaled pixels above View's top and is 152 square, both scaled by
            // WidthFact so the image keeps its shape.
            point.Y = lpRect.Top - (int)(220 * WidthFact);
            ScreenToClient(parent, ref point);
            System.Drawing.Size size = new System.Drawing.Size((int)(152 * WidthFact), (int)(152 * WidthFact));
            SetControl(m_PreviewImgBox, point, size);
        }

        private void M_PreviewCkhBox_CheckStateChanged(object sender, EventArgs e)
        {
            // Writes the shared CAD setting, so the choice also applies to later dialogs.
            CADSettings.m_CADSettings.ShowFilePreview = (sender as CheckBox).Checked;

            if ((sender as CheckBox).Checked)
            {
                // A null image means the preview was skipped while the option was off, so it is
                // rebuilt from the last selected path.
                if (null == m_PreviewImgBox.Image) // if algofileimage has not generated due to unchecking
                {
                    GetFilePreviewImageFromUIPManager(_lastSelectedFilePath);   // generate preview image again
                }
                else
                {
                    m_PreviewImgBox.Visible = true;
                }
            }
            else
            {
                m_PreviewImgBox.Visible = false;
            }
        }

        /// <summary>
        /// Setting the tool tip for open options button
        /// </summary>
       
        private void SettooltipforOptionsButton(int parent)
        {
            toolTipLabel = new Label();
            toolTipLabel.AutoSize = true;
            toolTipLabel.Name = "toolTipLabel";
            toolTipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            toolTipLabel.BackColor = System.Drawing.Color.LightYellow;
            toolTipLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            toolTipLabel.Text = "Options";
            toolTipLabel.Visible = false;
            RECT lpRect;
            lpRect = new RECT();
            GetWindowRect(GetDlgItem(parent, IDOK), ref lpRect);
            POINT point = new POINT();
            // The hint label sits just under the right edge of View, near the options button, and
            // stays hidden until hover.
            point.X = lpRect.Right - (int)(5 * WidthFact);
            point.Y = lpRect.Top + (int)(27 * HeightFact);
            ScreenToClient(parent, ref point);
            System.Drawing.Size size = new System.Drawing.Size((int)(45 * WidthFact), (int)(13 * HeightFact));
            SetControl(toolTipLabel, point, size);
        }

        void m_OptionBtn_MouseHover(object sender, EventArgs e)
        {
            toolTipLabel.Visible = true;
            
        }

        void m_OptionBtn_MouseLeave(object sender, EventArgs e)
        {
            toolTipLabel.Visible = false;
        }

        private void optionButton_Click(object sender, EventArgs e)
        {
            // The settings window opens on the first entry, Load.
            string[] oKeys = new string[] { "Load", "Graphics" };
            string[] tabName = new string[] { "Load", "Graphics" };
            if (m_appInterface != null)
            {
                ((EnSuiteClass)m_appInterface).ShowCustomSettingsUI(tabName, oKeys, false, tabName[0].ToString());
            }
        }
      
        private void quickViewButton_Click(object sender, EventArgs e)
        {
            // The flag is set before the simulated Open click so the commit handler sees a Quick
            // View request.
            m_IsQuickView = true;
            FireOpenBtnClick();
        }

        #endregion
    }
}
