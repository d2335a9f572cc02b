using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A document that shows a file: its source file and state, Save and Save As through the extension list, the
    /// feature (tool with its own UI) running in it, and the parent document of a docked child.
    /// </summary>
    public class FormatDocumentBase : DocumentBase
    {
        private DOCUMENTSTATE m_DocumentState;

        private string m_SourceFileType;

        private string m_SelectedSaveAsFileType;

        public FormatDocumentBase()
        {
        }

        public FormatDocumentBase(string sourceFileName, DOCUMENTSTATE documentState)
        {
            SourceFileName = sourceFileName;
            m_DocumentState = documentState;
            if (!string.IsNullOrEmpty(sourceFileName))
                DocumentName = Path.GetFileName(sourceFileName);
        }

        /// <summary>A document of a file of the given type (FILETYPE of the extension list).</summary>
        public FormatDocumentBase(string sourceFileName, DOCUMENTSTATE documentState, string fileType)
            : this(sourceFileName, documentState)
        {
            m_SourceFileType = fileType;
        }

        public string SourceFileName { get; set; }

        /// <summary>The state of the file; a document that becomes SAVED goes to the top of the recent files.</summary>
        public DOCUMENTSTATE DocumentState
        {
            get { return m_DocumentState; }
            set
            {
                bool saved = value == DOCUMENTSTATE.SAVED && m_DocumentState != DOCUMENTSTATE.SAVED;
                m_DocumentState = value;
                if (saved && !string.IsNullOrEmpty(SourceFileName))
                    GeneralSettings.RecentFileList_new.UpdateFileList(SourceFileName, UPDATEFILELIST.MODIFY, null, true);
            }
        }

        public CADDOCSUBTYPE CADDOCUMENTSUBTYPE { get; set; }

        /// <summary>Documents opened from this one (attachments).</summary>
        public ArrayList CurrentChildDocuments { get; set; }

        public IFeatureUI ActiveFeature { get; set; }

        /// <summary>The ribbon tool that started the active feature.</summary>
        public ToolBase FeatureTool { get; set; }

        public virtual IDisplayControlBase GetDisplayControl()
        {
            return null;
        }

        /// <summary>Saves the document's file under another name, as the given version and type; false when not saved.</summary>
        public virtual bool SaveAs(ref string SaveAsFileName, string SelectedVersion, string SelectedFileType)
        {
            return false;
        }

        /// <summary>Saves the document as each output file, in the type of its extension.</summary>
        public virtual void SaveFiles(ArrayList inputList, ArrayList outputList)
        {
            for (int i = 0; i < outputList.Count; i++)
            {
                string outputFile = outputList[i].ToString();
                FILEINFO info = new FILEINFO();
                FileDialogs.GetDoctypeFiletypeAndExtensions(outputFile, info);
                ((IFormatDocument)this).SaveAs(ref outputFile, FileDialogs.GetDefaultVersion(info.fileExtName), info.eFileType);
            }
        }

        /// <summary>
        /// Saves to the document's own file; a new document, or one of a type it cannot write, asks for a name.
        /// </summary>
        public void SaveClicked()
        {
            if (m_DocumentState == DOCUMENTSTATE.NEW || string.IsNullOrEmpty(SourceFileName))
            {
                SaveAsClicked(null);
                return;
            }
            FILEINFO info = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(SourceFileName, info);
            string fileName = SourceFileName;
            if (((IFormatDocument)this).SaveAs(ref fileName, FileDialogs.GetDefaultVersion(info.fileExtName), info.eFileType))
                DocumentState = DOCUMENTSTATE.SAVED;
        }

        /// <summary>
        /// Asks for a file name and type (the types this document can be saved as) and saves; in tempFolder when
        /// one is given. Returns the saved file, or null.
        /// </summary>
        public string SaveAsClicked(string tempFolder)
        {
            string fileName = DisplaySaveAsDialog("Save As", ((IDocument)this).GetDocumentType(), tempFolder);
            if (fileName == null)
                return null;
            FILEINFO info = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(fileName, info);
            m_SelectedSaveAsFileType = info.eFileType;
            if (!((IFormatDocument)this).SaveAs(ref fileName, FileDialogs.GetDefaultVersion(info.fileExtName), info.eFileType))
                return null;
            return fileName;
        }

        /// <summary>The file type chosen in the last Save As.</summary>
        public string GetSelectedSaveAsFileType()
        {
            return m_SelectedSaveAsFileType;
        }

        /// <summary>
        /// Asks where to save a document of the given type; the document's own type comes first. Null on cancel.
        /// </summary>
        public string DisplaySaveAsDialog(string title, short docType, string folder = null)
        {
            ArrayList docTypes = new ArrayList { docType };
            string ownType = m_SourceFileType;
            if (ownType == null && SourceFileName != null)
            {
                FILEINFO info = new FILEINFO();
                FileDialogs.GetDoctypeFiletypeAndExtensions(SourceFileName, info);
                ownType = info.eFileType;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = title;
                ArrayList filters = new ArrayList();
                foreach (System.Collections.Generic.KeyValuePair<string, string> filter in
                    FileDialogs.GetModifiedDlgFilterList(docTypes, CADDOCUMENTSUBTYPE, ownType, FILEDIALOGOPTION.SAVEAS))
                    filters.Add(filter.Key);
                dialog.Filter = string.Join("|", (string[])filters.ToArray(typeof(string)));
                dialog.FileName = FileDialogs.GetDefaultSaveFileName(Path.GetFileNameWithoutExtension(SourceFileName ?? DocumentName));
                if (folder != null)
                    dialog.InitialDirectory = folder;
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// Keeps a picture of the document as the preview of a file in the recent files.
        /// </summary>
        public void CaptureImageForRecentFilesList(string fileName)
        {
            if (ClientSize.Width <= 0 || ClientSize.Height <= 0 || string.IsNullOrEmpty(fileName))
                return;
            string imagePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bitmap = new Bitmap(ClientSize.Width, ClientSize.Height))
            {
                DrawToBitmap(bitmap, new Rectangle(Point.Empty, ClientSize));
                bitmap.Save(imagePath, ImageFormat.Png);
            }
            GeneralSettings.RecentFileList_new.CopyPreviewImageFromTempFolder(imagePath, fileName);
            File.Delete(imagePath);
        }

        /// <summary>
        /// Starts the feature that a tool names (type assemblyName in assemblyDll, in the program folder); the tool
        /// of the running feature ends it instead.
        /// </summary>
        public void ProcessFeature(string assemblyDll, string assemblyName, ToolBase tool, object[] argList)
        {
            if (ActiveFeature != null)
            {
                bool sameTool = tool != null && FeatureTool != null && FeatureTool.Key == tool.Key;
                ResetFeature();
                if (sameTool)
                    return;
            }
            IFeatureUI feature = ApplicationFeature.CreateFeature(Path.Combine(Application.StartupPath, assemblyDll), assemblyName, argList);
            if (feature == null)
                return;
            FeatureTool = tool;
            feature.Document = this as IDocument;
            feature.Initialize();
            SetFeature(feature);
            if (tool != null)
            {
                if (!string.IsNullOrEmpty(feature.GetSubToolbar()))
                    ProcessFeatureSubToolbar(tool);
                else
                    ProcessFeatureWithoutSubToolbar(tool);
            }
            ShowFeature();
        }

        /// <summary>Ends the running feature.</summary>
        public void ResetFeature()
        {
            IFeatureUI feature = ActiveFeature;
            if (feature == null)
                return;
            feature.End();
            SetFeature(null);
            ActiveFeature = null;
            if (FeatureTool != null && MainApplication != null)
                ToolbarUtility.SetToolCheckState(MainApplication.ApplicationMenu, FeatureTool.Key, false);
            FeatureTool = null;
        }

        /// <summary>Makes a feature (or none) the document's running feature.</summary>
        public virtual void SetFeature(IFeatureUI feature)
        {
            ActiveFeature = feature;
        }

        /// <summary>Shows the running feature's window.</summary>
        public virtual void ShowFeature()
        {
            Control control = ActiveFeature as Control;
            if (control != null && ActiveFeature.HasUI())
                control.Show();
        }

        protected virtual void SetFeatureTitleAndImage(string featureName)
        {
        }

        /// <summary>Shows the feature's own toolbar of options.</summary>
        public virtual void ProcessFeatureSubToolbar(ToolBase tool)
        {
        }

        public virtual void ProcessFeatureWithoutSubToolbar(ToolBase tool)
        {
            SetFeatureTitleAndImage(tool.Key);
        }

        /// <summary>Shows the running feature's window when the document is active, hides it otherwise.</summary>
        public void UpdateActiveFeatureWindow(bool IsactiveDoc)
        {
            Control control = ActiveFeature as Control;
            if (control == null || !ActiveFeature.HasUI())
                return;
            Form featureForm = control.FindForm();
            if (featureForm != null && featureForm != this)
                featureForm.Visible = IsactiveDoc;
        }

        /// <summary>Passes the changes of a docked child document to its parent; false when there are none.</summary>
        public virtual bool UpdateParentDocument()
        {
            return false;
        }

        /// <summary>Shows the file's properties (name, folder, size, dates).</summary>
        public virtual void FileProperties()
        {
            if (string.IsNullOrEmpty(SourceFileName) || !File.Exists(SourceFileName))
                return;
            FileInfo file = new FileInfo(SourceFileName);
            MessageBox.Show(this, "Name: " + file.Name + "\nFolder: " + file.DirectoryName + "\nSize: " + file.Length + " bytes\nCreated: " +
                file.CreationTime + "\nModified: " + file.LastWriteTime, "File Properties", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
