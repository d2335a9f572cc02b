using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.Documents
{
    public partial class ImageDocument : FormatDocumentBase,IDocument,IImageDocument,IFormatDocument,IPrintableDocument
    {
        public ImageControl m_ImageControl;

        public ImageDocument()
        {
            InitializeComponent();
        }

        public ImageDocument(String sFileName,DOCUMENTSTATE docState):base(sFileName,docState)
        {
            InitializeDocument(sFileName);
            Shown += new EventHandler(ImageDocument_Shown);
        }

        private void ImageDocument_Shown(object sender,System.EventArgs e)
        {
            // A NEW document has no saved file yet, so it is left out of the recent-files list.
            if (DocumentState == DOCUMENTSTATE.NEW)
                return;

            CaptureImageForRecentFilesList(SourceFileName);

            GeneralSettings.RecentFileList_new.UpdateFileList(this.SourceFileName, UPDATEFILELIST.MODIFY, null, false);
        }

        public void SaveAsImageFile(string strPreviewImgPath)
        {
            Bitmap bitmap;
            // A MODIFIED document saves with its markup drawn in by GetImageWithGraphics.
            // Otherwise the plain image is copied, or, if there is none, a blank bitmap the size
            // of the picture box is used.
            if (DocumentState == DOCUMENTSTATE.MODIFIED)
                bitmap = m_ImageControl.GetImageWithGraphics();
            else
            {
                if (m_ImageControl.m_PictureBox.Image != null)
                    bitmap = new Bitmap(m_ImageControl.m_PictureBox.Image);
                else
                {
                    int width = m_ImageControl.m_PictureBox.Width;
                    int height = m_ImageControl.m_PictureBox.Height;
                    bitmap = new Bitmap(width, height);
                }
            }
            // With no ImageFormat given, Bitmap.Save writes PNG whatever the extension of
            // strPreviewImgPath.
            bitmap.Save(strPreviewImgPath);
        }

        private void ImageDocument_Disposed(object sender,System.EventArgs e)
        {
            // Unhooks the event so that no further change notices reach this disposed window. The control is kept:
            // a closing MDI child can be disposed before FormClosed, which still reads its working folder.
            m_ImageControl.ModifyDocument -= new ImageControl.ModifiedEventHandler(this.m_ImageControl_ModifyDocument);
            Disposed -= new EventHandler(ImageDocument_Disposed);
        }

        public short GetDocumentType()
        {
            return DOCUMENTTYPE.IMAGE;
        }

        public string GetIcon()
        {
            return System.Windows.Forms.Application.StartupPath+"\\images\\ImageDoc.ico";
        }

        public bool SaveAs(ref string SelectedFile, string SelVersion, string SelectedFileterText)
        {
            if (SelectedFile == null)
                return false;

            return CopyFile(SelectedFile);
        }

        private bool SaveLogic(string mode)
        {
            string SelFileName = DisplaySaveAsDialog(mode, DOCUMENTTYPE.IMAGE);
            if (SelFileName == null)
                return false;

            if (!CopyFile(SelFileName))
                return false;
            SourceFileName = SelFileName;
            // Moving the state to SAVED is expected to update the recent-files entry itself.
            // The explicit update is only needed when the state is already SAVED and so will
            // not change.
            if (DocumentState != DOCUMENTSTATE.SAVED)
                DocumentState = DOCUMENTSTATE.SAVED;
            else
                GeneralSettings.RecentFileList_new.UpdateFileList(SelFileName, UPDATEFILELIST.MODIFY, null);

            return true;
        }
        public void UpdateDocumentTools()
        {
        }

        /// <summary>
        /// The image tools of the ribbon: a markup kind, Select or Crop takes the picture's mouse, Undo takes back the
        /// last change, and the options go to the current tool. Other features run as features.
        /// </summary>
        void IFormatDocument.ProcessFeature(string assemblyDll, string assemblyName, ToolBase tool, object[] argList)
        {
            MarkUpBase markUpTool;
            switch (tool == null ? null : tool.Key)
            {
                case "MarkUp Line":
                    markUpTool = new LineMarkUp(m_ImageControl);
                    break;
                case "MarkUp Rectangle":
                    markUpTool = new RectangleMarkUp(m_ImageControl);
                    break;
                case "MarkUp Rounded Rectangle":
                    markUpTool = new RoundedRectangleMarkUp(m_ImageControl);
                    break;
                case "MarkUp Ellipse":
                    markUpTool = new EllipseMarkUp(m_ImageControl);
                    break;
                case "MarkUp Cloud":
                    markUpTool = new CloudMarkUp(m_ImageControl);
                    break;
                case "MarkUp Text":
                    markUpTool = new InsertText(m_ImageControl);
                    break;
                case "MarkUp Select":
                    markUpTool = new Select(m_ImageControl);
                    break;
                case "MarkUp Crop":
                    markUpTool = new Crop(m_ImageControl);
                    break;
                case "MarkUp Undo":
                    m_ImageControl.Undo();
                    return;
                case "None":
                case "SingleHead":
                case "DoubleHead":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "MarkUp PenColor":
                case "Delete":
                case "Edit Text":
                    m_ImageControl.SetSubOption(tool.Key, true);
                    return;
                default:
                    base.ProcessFeature(assemblyDll, assemblyName, tool, argList);
                    return;
            }
            m_ImageControl.MouseEventInterface = (IMouseEvents)markUpTool;
            // The options are those of the markups a drawing tool makes; Select shows them for the markup it selects.
            bool drawing = !(markUpTool is Select) && !(markUpTool is Crop);
            m_ImageControl.ShowEditProperty(drawing, false, markUpTool.ArrowStyle.ToString(), markUpTool.BrushWidth.ToString(), markUpTool.PenColor);
        }

        public void PrintDocument()
        {
            m_ImageControl.Print(this);
        }

        private void InitializeDocument(string sFileName)
        {
            // These styles are set before InitializeComponent creates the ImageControl.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, true);

            InitializeComponent();

            // ImageFileName is set only after InitializeComponent has created the control and set
            // ImageFileName to null.
            m_ImageControl.ImageFileName=sFileName;
            m_ImageControl.ModifyDocument += new ImageControl.ModifiedEventHandler(this.m_ImageControl_ModifyDocument);
            Disposed +=new EventHandler(ImageDocument_Disposed);
        }
        
        /// <summary>
        /// Writes the image to saveFileName in the format chosen by its extension. False when the
        /// extension names no format below or the write fails (for example a read-only folder or a
        /// full disk), so SaveAs and SaveLogic report it and the document keeps its state.
        /// </summary>
        private bool CopyFile(String saveFileName)
        {
            try
            {
                //Save the image into given file and with given format
                string ext = System.IO.Path.GetExtension(saveFileName).ToLower();
                // An extension that is not listed writes nothing and fails the save, so the history,
                // ImageFileName and a NEW document's source file are kept.
                switch (ext)
                {
                    case ".jpg":
                    case ".jpe":
                    case ".jpeg":
                    case ".jfif":
                        ImageFormat targetJpg = ImageFormat.Jpeg;
                        SaveImageFile(saveFileName, targetJpg);
                        break;
                    case ".bmp":
                        ImageFormat targetBmp = ImageFormat.Bmp;
                        SaveImageFile(saveFileName, targetBmp);
                        break;
                    case ".gif":
                        ImageFormat targetGif = ImageFormat.Gif;
                        SaveImageFile(saveFileName, targetGif);
                        break;
                    case ".png":
                        ImageFormat targetPng = ImageFormat.Png;
                        SaveImageFile(saveFileName, targetPng);
                        break;
                    case ".tif":
                    case ".tiff":
                        ImageFormat targetTif = ImageFormat.Tiff;
                        SaveImageFile(saveFileName, targetTif);
                        break;
                    case ".esimg":
                        SaveEsImageFile(saveFileName);
                        break;
                    default:
                        return false;
                }
                m_ImageControl.ClearHistory();
                m_ImageControl.ImageFileName = saveFileName;
                // A NEW document's source file is deleted only after the save call returns without
                // throwing, so the copy at saveFileName exists before the source is removed.
                if (DocumentState == DOCUMENTSTATE.NEW)
                    System.IO.File.Delete(this.SourceFileName);
            }
            catch
            {
                return false;
            }
            return true;
        }

        private void SaveImageFile(string saveFileName, ImageFormat format)
        {
            m_ImageControl.SaveImage(saveFileName, format);

            //Clear the list
            if (m_ImageControl.IMarkUpList.Count > 0)
                m_ImageControl.IMarkUpList.Clear();
        }

        private void SaveEsImageFile(string saveFileName)
        {
            m_ImageControl.SaveESIMG(saveFileName);

            //Clear the list..
            if (m_ImageControl.IMarkUpList.Count > 0)
                m_ImageControl.IMarkUpList.Clear();
        }

        private void m_ImageControl_ModifyDocument()
        {
            // NEW is kept so that a later save still deletes the source file of a new document.
            if (DocumentState != DOCUMENTSTATE.MODIFIED && DocumentState != DOCUMENTSTATE.NEW)
                DocumentState = DOCUMENTSTATE.MODIFIED;
        }

        private void ImageDocument_FormClosed(object sender, FormClosedEventArgs e)
        {
            ResetFeature();
            // StartupFilePath is a working folder. It is deleted with all its contents when the
            // window closes, and a failed delete is ignored so that closing still goes ahead.
            if (m_ImageControl.StartupFilePath != null)
            {
                DirectoryInfo dir = new DirectoryInfo(m_ImageControl.StartupFilePath);
                if (dir.Exists)
                {
                    try
                    {
                        dir.Delete(true);
                    }
                    catch { }
                }
            }
        }
    }
}
